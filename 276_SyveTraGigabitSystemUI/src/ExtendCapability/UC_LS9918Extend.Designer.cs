namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    partial class UC_LS9918Extend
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
            this.crystalButton_blueJumpLeft = new Nova.Control.CrystalButton();
            this.crystalButton_greenJumpLeft = new Nova.Control.CrystalButton();
            this.crystalButton_redJumpLeft = new Nova.Control.CrystalButton();
            this.textBox_blueJump = new System.Windows.Forms.TextBox();
            this.crystalButton_blueJumpRight = new Nova.Control.CrystalButton();
            this.textBox_greenJump = new System.Windows.Forms.TextBox();
            this.crystalButton_greenJumpRight = new Nova.Control.CrystalButton();
            this.textBox_redJump = new System.Windows.Forms.TextBox();
            this.crystalButton_redJumpRight = new Nova.Control.CrystalButton();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_ConpenSation = new System.Windows.Forms.Label();
            this.textBox_Conpensate = new System.Windows.Forms.TextBox();
            this.label_ConpensateLimit = new System.Windows.Forms.Label();
            this.textBox_minPulse = new System.Windows.Forms.TextBox();
            this.label_minPulse = new System.Windows.Forms.Label();
            this.label_ClockPhase = new System.Windows.Forms.Label();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_ClockPhaseLimit = new System.Windows.Forms.Label();
            this.label_shadowLimit = new System.Windows.Forms.Label();
            this.numericUpDown_shadow = new System.Windows.Forms.NumericUpDown();
            this.label_shadow = new System.Windows.Forms.Label();
            this.label_LineShadowLimt = new System.Windows.Forms.Label();
            this.numericUpDown_LineShadow = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadow = new System.Windows.Forms.Label();
            this.label_LineCharge = new System.Windows.Forms.Label();
            this.numericUpDown_LineCharge = new System.Windows.Forms.NumericUpDown();
            this.label_LineChargeLable = new System.Windows.Forms.Label();
            this.label_ShadowThreeLimt = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowThree = new System.Windows.Forms.NumericUpDown();
            this.label_ShadowThree = new System.Windows.Forms.Label();
            this.label_mode = new System.Windows.Forms.Label();
            this.comboBox_mode = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_HighEffective = new System.Windows.Forms.CheckBox();
            this.checkBox_rowShodow = new System.Windows.Forms.CheckBox();
            this.label_EliminateModle = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_label_EliminateModle = new Nova.Control.ComboBoxWithTooltip();
            this.checkBox_32Port = new System.Windows.Forms.CheckBox();
            this.label_FirstLine = new System.Windows.Forms.Label();
            this.numericUpDown_FirstLine = new System.Windows.Forms.NumericUpDown();
            this.label_FirstLineLimit = new System.Windows.Forms.Label();
            this.label_RDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_RDataPhase = new System.Windows.Forms.Label();
            this.label_GDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_GDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_GDataPhase = new System.Windows.Forms.Label();
            this.label_BDataPhaseLimit = new System.Windows.Forms.Label();
            this.numericUpDown_BDataPhase = new System.Windows.Forms.NumericUpDown();
            this.label_BDataPhase = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDataPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDataPhase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDataPhase)).BeginInit();
            this.SuspendLayout();
            // 
            // crystalButton_blueJumpLeft
            // 
            this.crystalButton_blueJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_blueJumpLeft.AutoEllipsis = true;
            this.crystalButton_blueJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_blueJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_blueJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_blueJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_blueJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_blueJumpLeft.IsButtonFoucs = false;
            this.crystalButton_blueJumpLeft.Location = new System.Drawing.Point(256, 94);
            this.crystalButton_blueJumpLeft.Name = "crystalButton_blueJumpLeft";
            this.crystalButton_blueJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_blueJumpLeft.TabIndex = 116;
            this.crystalButton_blueJumpLeft.Text = "去正跳";
            this.crystalButton_blueJumpLeft.Transparency = 50;
            this.crystalButton_blueJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_blueJumpLeft.Click += new System.EventHandler(this.crystalButton_blueJumpLeft_Click);
            // 
            // crystalButton_greenJumpLeft
            // 
            this.crystalButton_greenJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_greenJumpLeft.AutoEllipsis = true;
            this.crystalButton_greenJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_greenJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_greenJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_greenJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_greenJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_greenJumpLeft.IsButtonFoucs = false;
            this.crystalButton_greenJumpLeft.Location = new System.Drawing.Point(256, 52);
            this.crystalButton_greenJumpLeft.Name = "crystalButton_greenJumpLeft";
            this.crystalButton_greenJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_greenJumpLeft.TabIndex = 115;
            this.crystalButton_greenJumpLeft.Text = "去正跳";
            this.crystalButton_greenJumpLeft.Transparency = 50;
            this.crystalButton_greenJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_greenJumpLeft.Click += new System.EventHandler(this.crystalButton_greenJumpLeft_Click);
            // 
            // crystalButton_redJumpLeft
            // 
            this.crystalButton_redJumpLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_redJumpLeft.AutoEllipsis = true;
            this.crystalButton_redJumpLeft.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_redJumpLeft.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpLeft.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpLeft.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_redJumpLeft.ButtonCornorRadius = 3;
            this.crystalButton_redJumpLeft.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpLeft.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpLeft.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_redJumpLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_redJumpLeft.IsButtonFoucs = false;
            this.crystalButton_redJumpLeft.Location = new System.Drawing.Point(256, 11);
            this.crystalButton_redJumpLeft.Name = "crystalButton_redJumpLeft";
            this.crystalButton_redJumpLeft.Size = new System.Drawing.Size(70, 24);
            this.crystalButton_redJumpLeft.TabIndex = 114;
            this.crystalButton_redJumpLeft.Text = "去正跳";
            this.crystalButton_redJumpLeft.Transparency = 50;
            this.crystalButton_redJumpLeft.UseVisualStyleBackColor = false;
            this.crystalButton_redJumpLeft.Click += new System.EventHandler(this.crystalButton_redJumpLeft_Click);
            // 
            // textBox_blueJump
            // 
            this.textBox_blueJump.Enabled = false;
            this.textBox_blueJump.Location = new System.Drawing.Point(80, 94);
            this.textBox_blueJump.Name = "textBox_blueJump";
            this.textBox_blueJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_blueJump.TabIndex = 113;
            // 
            // crystalButton_blueJumpRight
            // 
            this.crystalButton_blueJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_blueJumpRight.AutoEllipsis = true;
            this.crystalButton_blueJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_blueJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_blueJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_blueJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_blueJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_blueJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_blueJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_blueJumpRight.IsButtonFoucs = false;
            this.crystalButton_blueJumpRight.Location = new System.Drawing.Point(177, 94);
            this.crystalButton_blueJumpRight.Name = "crystalButton_blueJumpRight";
            this.crystalButton_blueJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_blueJumpRight.TabIndex = 112;
            this.crystalButton_blueJumpRight.Text = "去反跳";
            this.crystalButton_blueJumpRight.Transparency = 50;
            this.crystalButton_blueJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_blueJumpRight.Click += new System.EventHandler(this.crystalButton_blueJumpRight_Click);
            // 
            // textBox_greenJump
            // 
            this.textBox_greenJump.Enabled = false;
            this.textBox_greenJump.Location = new System.Drawing.Point(80, 51);
            this.textBox_greenJump.Name = "textBox_greenJump";
            this.textBox_greenJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_greenJump.TabIndex = 111;
            // 
            // crystalButton_greenJumpRight
            // 
            this.crystalButton_greenJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_greenJumpRight.AutoEllipsis = true;
            this.crystalButton_greenJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_greenJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_greenJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_greenJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_greenJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_greenJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_greenJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_greenJumpRight.IsButtonFoucs = false;
            this.crystalButton_greenJumpRight.Location = new System.Drawing.Point(177, 52);
            this.crystalButton_greenJumpRight.Name = "crystalButton_greenJumpRight";
            this.crystalButton_greenJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_greenJumpRight.TabIndex = 110;
            this.crystalButton_greenJumpRight.Text = "去反跳";
            this.crystalButton_greenJumpRight.Transparency = 50;
            this.crystalButton_greenJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_greenJumpRight.Click += new System.EventHandler(this.crystalButton_greenJumpRight_Click);
            // 
            // textBox_redJump
            // 
            this.textBox_redJump.Enabled = false;
            this.textBox_redJump.Location = new System.Drawing.Point(80, 12);
            this.textBox_redJump.Name = "textBox_redJump";
            this.textBox_redJump.Size = new System.Drawing.Size(76, 21);
            this.textBox_redJump.TabIndex = 109;
            // 
            // crystalButton_redJumpRight
            // 
            this.crystalButton_redJumpRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_redJumpRight.AutoEllipsis = true;
            this.crystalButton_redJumpRight.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_redJumpRight.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpRight.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpRight.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_redJumpRight.ButtonCornorRadius = 3;
            this.crystalButton_redJumpRight.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_redJumpRight.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_redJumpRight.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_redJumpRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_redJumpRight.IsButtonFoucs = false;
            this.crystalButton_redJumpRight.Location = new System.Drawing.Point(177, 11);
            this.crystalButton_redJumpRight.Name = "crystalButton_redJumpRight";
            this.crystalButton_redJumpRight.Size = new System.Drawing.Size(68, 24);
            this.crystalButton_redJumpRight.TabIndex = 108;
            this.crystalButton_redJumpRight.Text = "去反跳";
            this.crystalButton_redJumpRight.Transparency = 50;
            this.crystalButton_redJumpRight.UseVisualStyleBackColor = false;
            this.crystalButton_redJumpRight.Click += new System.EventHandler(this.crystalButton_redJumpRight_Click);
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_blueChip.Location = new System.Drawing.Point(11, 95);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(63, 20);
            this.label_blueChip.TabIndex = 107;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_greenChip.Location = new System.Drawing.Point(11, 54);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(63, 20);
            this.label_greenChip.TabIndex = 106;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_redChip.Location = new System.Drawing.Point(11, 13);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(63, 20);
            this.label_redChip.TabIndex = 105;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ConpenSation
            // 
            this.label_ConpenSation.AutoEllipsis = true;
            this.label_ConpenSation.Location = new System.Drawing.Point(11, 133);
            this.label_ConpenSation.Name = "label_ConpenSation";
            this.label_ConpenSation.Size = new System.Drawing.Size(53, 20);
            this.label_ConpenSation.TabIndex = 119;
            this.label_ConpenSation.Text = "补偿";
            this.label_ConpenSation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_Conpensate
            // 
            this.textBox_Conpensate.Location = new System.Drawing.Point(80, 134);
            this.textBox_Conpensate.Name = "textBox_Conpensate";
            this.textBox_Conpensate.Size = new System.Drawing.Size(76, 21);
            this.textBox_Conpensate.TabIndex = 120;
            this.textBox_Conpensate.TextChanged += new System.EventHandler(this.textBox_Conpensate_TextChanged);
            // 
            // label_ConpensateLimit
            // 
            this.label_ConpensateLimit.AutoEllipsis = true;
            this.label_ConpensateLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ConpensateLimit.Location = new System.Drawing.Point(162, 135);
            this.label_ConpensateLimit.Name = "label_ConpensateLimit";
            this.label_ConpensateLimit.Size = new System.Drawing.Size(74, 20);
            this.label_ConpensateLimit.TabIndex = 121;
            this.label_ConpensateLimit.Text = "6000表示0.6";
            this.label_ConpensateLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_minPulse
            // 
            this.textBox_minPulse.Location = new System.Drawing.Point(80, 165);
            this.textBox_minPulse.Name = "textBox_minPulse";
            this.textBox_minPulse.Size = new System.Drawing.Size(76, 21);
            this.textBox_minPulse.TabIndex = 123;
            this.textBox_minPulse.TextChanged += new System.EventHandler(this.textBox_minPulse_TextChanged);
            // 
            // label_minPulse
            // 
            this.label_minPulse.AutoEllipsis = true;
            this.label_minPulse.Location = new System.Drawing.Point(11, 165);
            this.label_minPulse.Name = "label_minPulse";
            this.label_minPulse.Size = new System.Drawing.Size(53, 20);
            this.label_minPulse.TabIndex = 122;
            this.label_minPulse.Text = "最小脉宽";
            this.label_minPulse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ClockPhase
            // 
            this.label_ClockPhase.AutoEllipsis = true;
            this.label_ClockPhase.Location = new System.Drawing.Point(11, 198);
            this.label_ClockPhase.Name = "label_ClockPhase";
            this.label_ClockPhase.Size = new System.Drawing.Size(53, 20);
            this.label_ClockPhase.TabIndex = 124;
            this.label_ClockPhase.Text = "时钟相位";
            this.label_ClockPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(80, 198);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_Conpensate.TabIndex = 125;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_ClockPhaseLimit
            // 
            this.label_ClockPhaseLimit.AutoEllipsis = true;
            this.label_ClockPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ClockPhaseLimit.Location = new System.Drawing.Point(162, 199);
            this.label_ClockPhaseLimit.Name = "label_ClockPhaseLimit";
            this.label_ClockPhaseLimit.Size = new System.Drawing.Size(55, 20);
            this.label_ClockPhaseLimit.TabIndex = 126;
            this.label_ClockPhaseLimit.Text = "(0~31)";
            this.label_ClockPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_shadowLimit
            // 
            this.label_shadowLimit.AutoEllipsis = true;
            this.label_shadowLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_shadowLimit.Location = new System.Drawing.Point(161, 229);
            this.label_shadowLimit.Name = "label_shadowLimit";
            this.label_shadowLimit.Size = new System.Drawing.Size(55, 20);
            this.label_shadowLimit.TabIndex = 129;
            this.label_shadowLimit.Text = "(0~31)";
            this.label_shadowLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_shadow
            // 
            this.numericUpDown_shadow.Location = new System.Drawing.Point(79, 228);
            this.numericUpDown_shadow.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_shadow.Name = "numericUpDown_shadow";
            this.numericUpDown_shadow.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_shadow.TabIndex = 128;
            this.numericUpDown_shadow.ValueChanged += new System.EventHandler(this.numericUpDown_shadow_ValueChanged);
            // 
            // label_shadow
            // 
            this.label_shadow.AutoEllipsis = true;
            this.label_shadow.Location = new System.Drawing.Point(10, 227);
            this.label_shadow.Name = "label_shadow";
            this.label_shadow.Size = new System.Drawing.Size(53, 20);
            this.label_shadow.TabIndex = 127;
            this.label_shadow.Text = "消影0";
            this.label_shadow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineShadowLimt
            // 
            this.label_LineShadowLimt.AutoEllipsis = true;
            this.label_LineShadowLimt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineShadowLimt.Location = new System.Drawing.Point(426, 138);
            this.label_LineShadowLimt.Name = "label_LineShadowLimt";
            this.label_LineShadowLimt.Size = new System.Drawing.Size(55, 20);
            this.label_LineShadowLimt.TabIndex = 132;
            this.label_LineShadowLimt.Text = "(0~31)";
            this.label_LineShadowLimt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineShadow
            // 
            this.numericUpDown_LineShadow.Location = new System.Drawing.Point(344, 137);
            this.numericUpDown_LineShadow.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_LineShadow.Name = "numericUpDown_LineShadow";
            this.numericUpDown_LineShadow.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LineShadow.TabIndex = 131;
            this.numericUpDown_LineShadow.ValueChanged += new System.EventHandler(this.numericUpDown_LineShadow_ValueChanged);
            // 
            // label_LineShadow
            // 
            this.label_LineShadow.AutoEllipsis = true;
            this.label_LineShadow.Location = new System.Drawing.Point(268, 136);
            this.label_LineShadow.Name = "label_LineShadow";
            this.label_LineShadow.Size = new System.Drawing.Size(53, 20);
            this.label_LineShadow.TabIndex = 130;
            this.label_LineShadow.Text = "行消影：";
            this.label_LineShadow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineCharge
            // 
            this.label_LineCharge.AutoEllipsis = true;
            this.label_LineCharge.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineCharge.Location = new System.Drawing.Point(426, 168);
            this.label_LineCharge.Name = "label_LineCharge";
            this.label_LineCharge.Size = new System.Drawing.Size(55, 20);
            this.label_LineCharge.TabIndex = 135;
            this.label_LineCharge.Text = "(0~1023)";
            this.label_LineCharge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineCharge
            // 
            this.numericUpDown_LineCharge.Location = new System.Drawing.Point(344, 167);
            this.numericUpDown_LineCharge.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.numericUpDown_LineCharge.Name = "numericUpDown_LineCharge";
            this.numericUpDown_LineCharge.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_LineCharge.TabIndex = 134;
            this.numericUpDown_LineCharge.ValueChanged += new System.EventHandler(this.numericUpDown_LineCharge_ValueChanged);
            // 
            // label_LineChargeLable
            // 
            this.label_LineChargeLable.AutoEllipsis = true;
            this.label_LineChargeLable.Location = new System.Drawing.Point(265, 166);
            this.label_LineChargeLable.Name = "label_LineChargeLable";
            this.label_LineChargeLable.Size = new System.Drawing.Size(68, 20);
            this.label_LineChargeLable.TabIndex = 133;
            this.label_LineChargeLable.Text = "列预充电：";
            this.label_LineChargeLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowThreeLimt
            // 
            this.label_ShadowThreeLimt.AutoEllipsis = true;
            this.label_ShadowThreeLimt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowThreeLimt.Location = new System.Drawing.Point(426, 201);
            this.label_ShadowThreeLimt.Name = "label_ShadowThreeLimt";
            this.label_ShadowThreeLimt.Size = new System.Drawing.Size(55, 20);
            this.label_ShadowThreeLimt.TabIndex = 138;
            this.label_ShadowThreeLimt.Text = "(0~29)";
            this.label_ShadowThreeLimt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowThree
            // 
            this.numericUpDown_ShadowThree.Location = new System.Drawing.Point(344, 200);
            this.numericUpDown_ShadowThree.Maximum = new decimal(new int[] {
            29,
            0,
            0,
            0});
            this.numericUpDown_ShadowThree.Name = "numericUpDown_ShadowThree";
            this.numericUpDown_ShadowThree.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_ShadowThree.TabIndex = 137;
            this.numericUpDown_ShadowThree.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowThree_ValueChanged);
            // 
            // label_ShadowThree
            // 
            this.label_ShadowThree.AutoEllipsis = true;
            this.label_ShadowThree.Location = new System.Drawing.Point(266, 199);
            this.label_ShadowThree.Name = "label_ShadowThree";
            this.label_ShadowThree.Size = new System.Drawing.Size(53, 20);
            this.label_ShadowThree.TabIndex = 136;
            this.label_ShadowThree.Text = "消影3：";
            this.label_ShadowThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_mode
            // 
            this.label_mode.AutoSize = true;
            this.label_mode.Location = new System.Drawing.Point(270, 236);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(41, 12);
            this.label_mode.TabIndex = 139;
            this.label_mode.Text = "模式：";
            this.label_mode.Visible = false;
            // 
            // comboBox_mode
            // 
            this.comboBox_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_mode.FormattingEnabled = true;
            this.comboBox_mode.Location = new System.Drawing.Point(344, 233);
            this.comboBox_mode.MaxDropDownItems = 60;
            this.comboBox_mode.Name = "comboBox_mode";
            this.comboBox_mode.Size = new System.Drawing.Size(76, 20);
            this.comboBox_mode.TabIndex = 182;
            this.comboBox_mode.Visible = false;
            this.comboBox_mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_mode_SelectedIndexChanged);
            // 
            // checkBox_HighEffective
            // 
            this.checkBox_HighEffective.AutoSize = true;
            this.checkBox_HighEffective.Location = new System.Drawing.Point(505, 139);
            this.checkBox_HighEffective.Name = "checkBox_HighEffective";
            this.checkBox_HighEffective.Size = new System.Drawing.Size(120, 16);
            this.checkBox_HighEffective.TabIndex = 183;
            this.checkBox_HighEffective.Text = "行消影高电平有效";
            this.checkBox_HighEffective.UseVisualStyleBackColor = true;
            this.checkBox_HighEffective.CheckedChanged += new System.EventHandler(this.checkBox_HighEffective_CheckedChanged);
            // 
            // checkBox_rowShodow
            // 
            this.checkBox_rowShodow.AutoSize = true;
            this.checkBox_rowShodow.Location = new System.Drawing.Point(505, 170);
            this.checkBox_rowShodow.Name = "checkBox_rowShodow";
            this.checkBox_rowShodow.Size = new System.Drawing.Size(84, 16);
            this.checkBox_rowShodow.TabIndex = 184;
            this.checkBox_rowShodow.Text = "列消影关闭";
            this.checkBox_rowShodow.UseVisualStyleBackColor = true;
            this.checkBox_rowShodow.Visible = false;
            // 
            // label_EliminateModle
            // 
            this.label_EliminateModle.Location = new System.Drawing.Point(435, 234);
            this.label_EliminateModle.Name = "label_EliminateModle";
            this.label_EliminateModle.Size = new System.Drawing.Size(65, 20);
            this.label_EliminateModle.TabIndex = 185;
            this.label_EliminateModle.Text = "消影模式：";
            // 
            // comboBoxWithTooltip_label_EliminateModle
            // 
            this.comboBoxWithTooltip_label_EliminateModle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_label_EliminateModle.FormattingEnabled = true;
            this.comboBoxWithTooltip_label_EliminateModle.Items.AddRange(new object[] {
            "Enhanced",
            "Close",
            "Default",
            "Weaken"});
            this.comboBoxWithTooltip_label_EliminateModle.Location = new System.Drawing.Point(505, 232);
            this.comboBoxWithTooltip_label_EliminateModle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_label_EliminateModle.Name = "comboBoxWithTooltip_label_EliminateModle";
            this.comboBoxWithTooltip_label_EliminateModle.Size = new System.Drawing.Size(76, 20);
            this.comboBoxWithTooltip_label_EliminateModle.TabIndex = 186;
            this.comboBoxWithTooltip_label_EliminateModle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_label_EliminateModle_SelectedIndexChanged);
            // 
            // checkBox_32Port
            // 
            this.checkBox_32Port.AutoSize = true;
            this.checkBox_32Port.Location = new System.Drawing.Point(505, 203);
            this.checkBox_32Port.Name = "checkBox_32Port";
            this.checkBox_32Port.Size = new System.Drawing.Size(84, 16);
            this.checkBox_32Port.TabIndex = 187;
            this.checkBox_32Port.Text = "32端口扩展";
            this.checkBox_32Port.UseVisualStyleBackColor = true;
            this.checkBox_32Port.CheckedChanged += new System.EventHandler(this.checkBox_32Port_CheckedChanged);
            // 
            // label_FirstLine
            // 
            this.label_FirstLine.AutoEllipsis = true;
            this.label_FirstLine.Location = new System.Drawing.Point(351, 92);
            this.label_FirstLine.Name = "label_FirstLine";
            this.label_FirstLine.Size = new System.Drawing.Size(53, 20);
            this.label_FirstLine.TabIndex = 188;
            this.label_FirstLine.Text = "首行：";
            this.label_FirstLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_FirstLine
            // 
            this.numericUpDown_FirstLine.Location = new System.Drawing.Point(433, 90);
            this.numericUpDown_FirstLine.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_FirstLine.Name = "numericUpDown_FirstLine";
            this.numericUpDown_FirstLine.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_FirstLine.TabIndex = 189;
            this.numericUpDown_FirstLine.ValueChanged += new System.EventHandler(this.numericUpDown_FirstLine_ValueChanged);
            // 
            // label_FirstLineLimit
            // 
            this.label_FirstLineLimit.AutoEllipsis = true;
            this.label_FirstLineLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_FirstLineLimit.Location = new System.Drawing.Point(525, 88);
            this.label_FirstLineLimit.Name = "label_FirstLineLimit";
            this.label_FirstLineLimit.Size = new System.Drawing.Size(55, 20);
            this.label_FirstLineLimit.TabIndex = 190;
            this.label_FirstLineLimit.Text = "(0~15)";
            this.label_FirstLineLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RDataPhaseLimit
            // 
            this.label_RDataPhaseLimit.AutoEllipsis = true;
            this.label_RDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RDataPhaseLimit.Location = new System.Drawing.Point(524, 13);
            this.label_RDataPhaseLimit.Name = "label_RDataPhaseLimit";
            this.label_RDataPhaseLimit.Size = new System.Drawing.Size(55, 20);
            this.label_RDataPhaseLimit.TabIndex = 193;
            this.label_RDataPhaseLimit.Text = "(0~7)";
            this.label_RDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RDataPhase
            // 
            this.numericUpDown_RDataPhase.Location = new System.Drawing.Point(432, 13);
            this.numericUpDown_RDataPhase.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_RDataPhase.Name = "numericUpDown_RDataPhase";
            this.numericUpDown_RDataPhase.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_RDataPhase.TabIndex = 192;
            this.numericUpDown_RDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_RDataPhase_ValueChanged);
            // 
            // label_RDataPhase
            // 
            this.label_RDataPhase.AutoEllipsis = true;
            this.label_RDataPhase.Location = new System.Drawing.Point(346, 13);
            this.label_RDataPhase.Name = "label_RDataPhase";
            this.label_RDataPhase.Size = new System.Drawing.Size(80, 20);
            this.label_RDataPhase.TabIndex = 191;
            this.label_RDataPhase.Text = "R数据相位：";
            this.label_RDataPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GDataPhaseLimit
            // 
            this.label_GDataPhaseLimit.AutoEllipsis = true;
            this.label_GDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_GDataPhaseLimit.Location = new System.Drawing.Point(525, 36);
            this.label_GDataPhaseLimit.Name = "label_GDataPhaseLimit";
            this.label_GDataPhaseLimit.Size = new System.Drawing.Size(55, 20);
            this.label_GDataPhaseLimit.TabIndex = 196;
            this.label_GDataPhaseLimit.Text = "(0~7)";
            this.label_GDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GDataPhase
            // 
            this.numericUpDown_GDataPhase.Location = new System.Drawing.Point(432, 37);
            this.numericUpDown_GDataPhase.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_GDataPhase.Name = "numericUpDown_GDataPhase";
            this.numericUpDown_GDataPhase.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_GDataPhase.TabIndex = 195;
            this.numericUpDown_GDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_GDataPhase_ValueChanged);
            // 
            // label_GDataPhase
            // 
            this.label_GDataPhase.AutoEllipsis = true;
            this.label_GDataPhase.Location = new System.Drawing.Point(347, 37);
            this.label_GDataPhase.Name = "label_GDataPhase";
            this.label_GDataPhase.Size = new System.Drawing.Size(78, 20);
            this.label_GDataPhase.TabIndex = 194;
            this.label_GDataPhase.Text = "G数据相位：";
            this.label_GDataPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BDataPhaseLimit
            // 
            this.label_BDataPhaseLimit.AutoEllipsis = true;
            this.label_BDataPhaseLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_BDataPhaseLimit.Location = new System.Drawing.Point(525, 59);
            this.label_BDataPhaseLimit.Name = "label_BDataPhaseLimit";
            this.label_BDataPhaseLimit.Size = new System.Drawing.Size(55, 20);
            this.label_BDataPhaseLimit.TabIndex = 199;
            this.label_BDataPhaseLimit.Text = "(0~7)";
            this.label_BDataPhaseLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_BDataPhase
            // 
            this.numericUpDown_BDataPhase.Location = new System.Drawing.Point(432, 62);
            this.numericUpDown_BDataPhase.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_BDataPhase.Name = "numericUpDown_BDataPhase";
            this.numericUpDown_BDataPhase.Size = new System.Drawing.Size(76, 21);
            this.numericUpDown_BDataPhase.TabIndex = 198;
            this.numericUpDown_BDataPhase.ValueChanged += new System.EventHandler(this.numericUpDown_BDataPhase_ValueChanged);
            // 
            // label_BDataPhase
            // 
            this.label_BDataPhase.AutoEllipsis = true;
            this.label_BDataPhase.Location = new System.Drawing.Point(347, 61);
            this.label_BDataPhase.Name = "label_BDataPhase";
            this.label_BDataPhase.Size = new System.Drawing.Size(78, 20);
            this.label_BDataPhase.TabIndex = 197;
            this.label_BDataPhase.Text = "B数据相位：";
            this.label_BDataPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_LS9918Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_BDataPhaseLimit);
            this.Controls.Add(this.numericUpDown_BDataPhase);
            this.Controls.Add(this.label_BDataPhase);
            this.Controls.Add(this.label_GDataPhaseLimit);
            this.Controls.Add(this.numericUpDown_GDataPhase);
            this.Controls.Add(this.label_GDataPhase);
            this.Controls.Add(this.label_RDataPhaseLimit);
            this.Controls.Add(this.numericUpDown_RDataPhase);
            this.Controls.Add(this.label_RDataPhase);
            this.Controls.Add(this.label_FirstLineLimit);
            this.Controls.Add(this.numericUpDown_FirstLine);
            this.Controls.Add(this.label_FirstLine);
            this.Controls.Add(this.checkBox_32Port);
            this.Controls.Add(this.comboBoxWithTooltip_label_EliminateModle);
            this.Controls.Add(this.label_EliminateModle);
            this.Controls.Add(this.checkBox_rowShodow);
            this.Controls.Add(this.checkBox_HighEffective);
            this.Controls.Add(this.comboBox_mode);
            this.Controls.Add(this.label_mode);
            this.Controls.Add(this.label_ShadowThreeLimt);
            this.Controls.Add(this.numericUpDown_ShadowThree);
            this.Controls.Add(this.label_ShadowThree);
            this.Controls.Add(this.label_LineCharge);
            this.Controls.Add(this.numericUpDown_LineCharge);
            this.Controls.Add(this.label_LineChargeLable);
            this.Controls.Add(this.label_LineShadowLimt);
            this.Controls.Add(this.numericUpDown_LineShadow);
            this.Controls.Add(this.label_LineShadow);
            this.Controls.Add(this.label_shadowLimit);
            this.Controls.Add(this.numericUpDown_shadow);
            this.Controls.Add(this.label_shadow);
            this.Controls.Add(this.label_ClockPhaseLimit);
            this.Controls.Add(this.numericUpDown_Conpensate);
            this.Controls.Add(this.label_ClockPhase);
            this.Controls.Add(this.textBox_minPulse);
            this.Controls.Add(this.label_minPulse);
            this.Controls.Add(this.label_ConpensateLimit);
            this.Controls.Add(this.textBox_Conpensate);
            this.Controls.Add(this.label_ConpenSation);
            this.Controls.Add(this.crystalButton_blueJumpLeft);
            this.Controls.Add(this.crystalButton_greenJumpLeft);
            this.Controls.Add(this.crystalButton_redJumpLeft);
            this.Controls.Add(this.textBox_blueJump);
            this.Controls.Add(this.crystalButton_blueJumpRight);
            this.Controls.Add(this.textBox_greenJump);
            this.Controls.Add(this.crystalButton_greenJumpRight);
            this.Controls.Add(this.textBox_redJump);
            this.Controls.Add(this.crystalButton_redJumpRight);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Name = "UC_LS9918Extend";
            this.Size = new System.Drawing.Size(640, 284);
            this.Load += new System.EventHandler(this.UC_LS9918Extend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineCharge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RDataPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GDataPhase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BDataPhase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Nova.Control.CrystalButton crystalButton_blueJumpLeft;
        private Nova.Control.CrystalButton crystalButton_greenJumpLeft;
        private Nova.Control.CrystalButton crystalButton_redJumpLeft;
        private System.Windows.Forms.TextBox textBox_blueJump;
        private Nova.Control.CrystalButton crystalButton_blueJumpRight;
        private System.Windows.Forms.TextBox textBox_greenJump;
        private Nova.Control.CrystalButton crystalButton_greenJumpRight;
        private System.Windows.Forms.TextBox textBox_redJump;
        private Nova.Control.CrystalButton crystalButton_redJumpRight;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_ConpenSation;
        private System.Windows.Forms.TextBox textBox_Conpensate;
        private System.Windows.Forms.Label label_ConpensateLimit;
        private System.Windows.Forms.TextBox textBox_minPulse;
        private System.Windows.Forms.Label label_minPulse;
        private System.Windows.Forms.Label label_ClockPhase;
        private System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        private System.Windows.Forms.Label label_ClockPhaseLimit;
        private System.Windows.Forms.Label label_shadowLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_shadow;
        private System.Windows.Forms.Label label_shadow;
        private System.Windows.Forms.Label label_LineShadowLimt;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        private System.Windows.Forms.Label label_LineShadow;
        private System.Windows.Forms.Label label_LineCharge;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineCharge;
        private System.Windows.Forms.Label label_LineChargeLable;
        private System.Windows.Forms.Label label_ShadowThreeLimt;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        private System.Windows.Forms.Label label_ShadowThree;
        private System.Windows.Forms.Label label_mode;
        private Nova.Control.ComboBoxWithTooltip comboBox_mode;
        private System.Windows.Forms.CheckBox checkBox_HighEffective;
        private System.Windows.Forms.CheckBox checkBox_rowShodow;
        private System.Windows.Forms.Label label_EliminateModle;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_label_EliminateModle;
        private System.Windows.Forms.CheckBox checkBox_32Port;
        private System.Windows.Forms.Label label_FirstLine;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLine;
        private System.Windows.Forms.Label label_FirstLineLimit;
        private System.Windows.Forms.Label label_RDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDataPhase;
        private System.Windows.Forms.Label label_RDataPhase;
        private System.Windows.Forms.Label label_GDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDataPhase;
        private System.Windows.Forms.Label label_GDataPhase;
        private System.Windows.Forms.Label label_BDataPhaseLimit;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDataPhase;
        private System.Windows.Forms.Label label_BDataPhase;
    }
}
