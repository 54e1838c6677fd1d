namespace SyveTra.GigabitSystem.ChipDataClass
{
    partial class UC_MBI5754BExtend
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            Nova.Drawing.FontAdjuster fontAdjuster1 = new Nova.Drawing.FontAdjuster();
            this.label_GradientCompensationOne = new System.Windows.Forms.Label();
            this.label_GradientCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_GradientCompensation1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradientCompensationB = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_DefalutValue = new Nova.Control.CrystalButton();
            this.numericUpDown_GradientCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradientCompensation1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradientCompensation1R = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradientCompensationR = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Advance = new Nova.Control.CrystalButton();
            this.checkBox_GrayHorizontalStripesEliminateEnB = new System.Windows.Forms.CheckBox();
            this.checkBox_GrayHorizontalStripesEliminateEnG = new System.Windows.Forms.CheckBox();
            this.label_GrayHorizontalStripesEliminateLow = new System.Windows.Forms.Label();
            this.checkBox_GrayHorizontalStripesEliminateEnR = new System.Windows.Forms.CheckBox();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R = new System.Windows.Forms.NumericUpDown();
            this.dataGridView_RegistorList = new System.Windows.Forms.DataGridView();
            this.label_AdvancedLowAshColorCastCompensation1 = new System.Windows.Forms.Label();
            this.label_LowAshColorCastCompensation = new System.Windows.Forms.Label();
            this.numericUpDown_LowAshColorCastCompensationR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LowAshColorCastCompensationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R = new System.Windows.Forms.NumericUpDown();
            this.label_DarkBlockCompensationThree = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationTwo = new System.Windows.Forms.Label();
            this.panel_Expert = new System.Windows.Forms.Panel();
            this.panel_Normal = new System.Windows.Forms.Panel();
            this.numericUpDown_dllR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dllG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_dllB = new System.Windows.Forms.NumericUpDown();
            this.groupBox_SerCong = new System.Windows.Forms.GroupBox();
            this.crystalButton_SetConfig = new Nova.Control.CrystalButton();
            this.label_Prompt = new System.Windows.Forms.Label();
            this.checkBox_EnableToRemoveBadPoints = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label_chainRed = new System.Windows.Forms.Label();
            this.label_SwapErrorPoint = new System.Windows.Forms.Label();
            this.numericUpDown_SwapErrorPointR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_SwapErrorPointG = new System.Windows.Forms.NumericUpDown();
            this.label_chainGreen = new System.Windows.Forms.Label();
            this.numericUpDown_SwapErrorPointB = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label_chainBue = new System.Windows.Forms.Label();
            this.label_AdvancedLowAshColorCastCompensation2 = new System.Windows.Forms.Label();
            this.label_DarkBlockCompensationOne = new System.Windows.Forms.Label();
            this.numericUpDown_DarkBlockCompensationOneR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationOneG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationOneB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThreeB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwoB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwoG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThreeG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationThreeR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DarkBlockCompensationTwoR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationB = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstSweepEliminationR = new System.Windows.Forms.NumericUpDown();
            this.label_LowGrayAdjustGrade = new System.Windows.Forms.Label();
            this.numericUpDown_UnderEliminateGhostR = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_UnderEliminateGhostG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_UnderEliminateGhostB = new System.Windows.Forms.NumericUpDown();
            this.label_FirstSweepDimElimination = new System.Windows.Forms.Label();
            this.uC_ChipCurrentGain1 = new SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_blueChip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3R)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1B)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1G)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1R)).BeginInit();
            this.panel_Expert.SuspendLayout();
            this.panel_Normal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllB)).BeginInit();
            this.groupBox_SerCong.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostB)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GradientCompensationOne
            // 
            this.label_GradientCompensationOne.AutoEllipsis = true;
            this.label_GradientCompensationOne.Location = new System.Drawing.Point(16, 306);
            this.label_GradientCompensationOne.Name = "label_GradientCompensationOne";
            this.label_GradientCompensationOne.Size = new System.Drawing.Size(138, 17);
            this.label_GradientCompensationOne.TabIndex = 269;
            this.label_GradientCompensationOne.Text = "渐变补偿1";
            this.label_GradientCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GradientCompensation
            // 
            this.label_GradientCompensation.AutoEllipsis = true;
            this.label_GradientCompensation.Location = new System.Drawing.Point(16, 279);
            this.label_GradientCompensation.Name = "label_GradientCompensation";
            this.label_GradientCompensation.Size = new System.Drawing.Size(138, 17);
            this.label_GradientCompensation.TabIndex = 270;
            this.label_GradientCompensation.Text = "渐变补偿";
            this.label_GradientCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GradientCompensation1B
            // 
            this.numericUpDown_GradientCompensation1B.Location = new System.Drawing.Point(519, 307);
            this.numericUpDown_GradientCompensation1B.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradientCompensation1B.Name = "numericUpDown_GradientCompensation1B";
            this.numericUpDown_GradientCompensation1B.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_GradientCompensation1B.TabIndex = 273;
            // 
            // numericUpDown_GradientCompensationB
            // 
            this.numericUpDown_GradientCompensationB.Location = new System.Drawing.Point(519, 280);
            this.numericUpDown_GradientCompensationB.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GradientCompensationB.Name = "numericUpDown_GradientCompensationB";
            this.numericUpDown_GradientCompensationB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GradientCompensationB.TabIndex = 274;
            this.numericUpDown_GradientCompensationB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_DefalutValue
            // 
            this.crystalButton_DefalutValue.AutoEllipsis = true;
            this.crystalButton_DefalutValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefalutValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefalutValue.ButtonCornorRadius = 5;
            this.crystalButton_DefalutValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefalutValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefalutValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefalutValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefalutValue.IsButtonFoucs = false;
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(465, 644);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(121, 28);
            this.crystalButton_DefalutValue.TabIndex = 209;
            this.crystalButton_DefalutValue.Text = "恢复寄存器默认值";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            // 
            // numericUpDown_GradientCompensationG
            // 
            this.numericUpDown_GradientCompensationG.Location = new System.Drawing.Point(339, 280);
            this.numericUpDown_GradientCompensationG.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GradientCompensationG.Name = "numericUpDown_GradientCompensationG";
            this.numericUpDown_GradientCompensationG.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_GradientCompensationG.TabIndex = 275;
            this.numericUpDown_GradientCompensationG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_GradientCompensation1G
            // 
            this.numericUpDown_GradientCompensation1G.Location = new System.Drawing.Point(339, 307);
            this.numericUpDown_GradientCompensation1G.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradientCompensation1G.Name = "numericUpDown_GradientCompensation1G";
            this.numericUpDown_GradientCompensation1G.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GradientCompensation1G.TabIndex = 276;
            // 
            // numericUpDown_GradientCompensation1R
            // 
            this.numericUpDown_GradientCompensation1R.Location = new System.Drawing.Point(173, 305);
            this.numericUpDown_GradientCompensation1R.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_GradientCompensation1R.Name = "numericUpDown_GradientCompensation1R";
            this.numericUpDown_GradientCompensation1R.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_GradientCompensation1R.TabIndex = 277;
            // 
            // numericUpDown_GradientCompensationR
            // 
            this.numericUpDown_GradientCompensationR.Location = new System.Drawing.Point(174, 279);
            this.numericUpDown_GradientCompensationR.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_GradientCompensationR.Name = "numericUpDown_GradientCompensationR";
            this.numericUpDown_GradientCompensationR.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_GradientCompensationR.TabIndex = 278;
            this.numericUpDown_GradientCompensationR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // crystalButton_Advance
            // 
            this.crystalButton_Advance.AutoEllipsis = true;
            this.crystalButton_Advance.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Advance.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Advance.ButtonCornorRadius = 5;
            this.crystalButton_Advance.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Advance.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Advance.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Advance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Advance.IsButtonFoucs = false;
            this.crystalButton_Advance.Location = new System.Drawing.Point(7, 652);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_Advance.TabIndex = 207;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_Advance_Click);
            // 
            // checkBox_GrayHorizontalStripesEliminateEnB
            // 
            this.checkBox_GrayHorizontalStripesEliminateEnB.AutoEllipsis = true;
            this.checkBox_GrayHorizontalStripesEliminateEnB.Location = new System.Drawing.Point(519, 169);
            this.checkBox_GrayHorizontalStripesEliminateEnB.Name = "checkBox_GrayHorizontalStripesEliminateEnB";
            this.checkBox_GrayHorizontalStripesEliminateEnB.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GrayHorizontalStripesEliminateEnB.TabIndex = 265;
            this.checkBox_GrayHorizontalStripesEliminateEnB.UseVisualStyleBackColor = true;
            // 
            // checkBox_GrayHorizontalStripesEliminateEnG
            // 
            this.checkBox_GrayHorizontalStripesEliminateEnG.AutoEllipsis = true;
            this.checkBox_GrayHorizontalStripesEliminateEnG.Location = new System.Drawing.Point(339, 169);
            this.checkBox_GrayHorizontalStripesEliminateEnG.Name = "checkBox_GrayHorizontalStripesEliminateEnG";
            this.checkBox_GrayHorizontalStripesEliminateEnG.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GrayHorizontalStripesEliminateEnG.TabIndex = 264;
            this.checkBox_GrayHorizontalStripesEliminateEnG.UseVisualStyleBackColor = true;
            // 
            // label_GrayHorizontalStripesEliminateLow
            // 
            this.label_GrayHorizontalStripesEliminateLow.AutoEllipsis = true;
            this.label_GrayHorizontalStripesEliminateLow.Location = new System.Drawing.Point(16, 168);
            this.label_GrayHorizontalStripesEliminateLow.Name = "label_GrayHorizontalStripesEliminateLow";
            this.label_GrayHorizontalStripesEliminateLow.Size = new System.Drawing.Size(138, 17);
            this.label_GrayHorizontalStripesEliminateLow.TabIndex = 262;
            this.label_GrayHorizontalStripesEliminateLow.Text = "低灰横条纹消除";
            this.label_GrayHorizontalStripesEliminateLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_GrayHorizontalStripesEliminateEnR
            // 
            this.checkBox_GrayHorizontalStripesEliminateEnR.AutoEllipsis = true;
            this.checkBox_GrayHorizontalStripesEliminateEnR.Location = new System.Drawing.Point(174, 168);
            this.checkBox_GrayHorizontalStripesEliminateEnR.Name = "checkBox_GrayHorizontalStripesEliminateEnR";
            this.checkBox_GrayHorizontalStripesEliminateEnR.Size = new System.Drawing.Size(84, 21);
            this.checkBox_GrayHorizontalStripesEliminateEnR.TabIndex = 263;
            this.checkBox_GrayHorizontalStripesEliminateEnR.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation3B
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B.Location = new System.Drawing.Point(520, 253);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation3B";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3B.TabIndex = 258;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.AutoEllipsis = true;
            this.crystalButton_Send.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Send.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Send.ButtonCornorRadius = 5;
            this.crystalButton_Send.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Send.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Send.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Send.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Send.IsButtonFoucs = false;
            this.crystalButton_Send.Location = new System.Drawing.Point(606, 644);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(95, 28);
            this.crystalButton_Send.TabIndex = 208;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.Transparency = 50;
            this.crystalButton_Send.UseVisualStyleBackColor = false;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation3G
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G.Location = new System.Drawing.Point(340, 253);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation3G";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3G.TabIndex = 259;
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation3R
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R.Location = new System.Drawing.Point(175, 252);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation3R";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation3R.TabIndex = 260;
            // 
            // dataGridView_RegistorList
            // 
            this.dataGridView_RegistorList.AllowUserToAddRows = false;
            this.dataGridView_RegistorList.AllowUserToDeleteRows = false;
            this.dataGridView_RegistorList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_RegistorList.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridView_RegistorList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_RegistorList.GridColor = System.Drawing.SystemColors.ControlDarkDark;
            this.dataGridView_RegistorList.Location = new System.Drawing.Point(0, 0);
            this.dataGridView_RegistorList.Name = "dataGridView_RegistorList";
            this.dataGridView_RegistorList.RowTemplate.Height = 23;
            this.dataGridView_RegistorList.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView_RegistorList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridView_RegistorList.Size = new System.Drawing.Size(712, 632);
            this.dataGridView_RegistorList.TabIndex = 2;
            this.dataGridView_RegistorList.TabStop = false;
            this.dataGridView_RegistorList.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_RegistorList_CellEndEdit);
            // 
            // label_AdvancedLowAshColorCastCompensation1
            // 
            this.label_AdvancedLowAshColorCastCompensation1.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation1.Location = new System.Drawing.Point(16, 225);
            this.label_AdvancedLowAshColorCastCompensation1.Name = "label_AdvancedLowAshColorCastCompensation1";
            this.label_AdvancedLowAshColorCastCompensation1.Size = new System.Drawing.Size(138, 17);
            this.label_AdvancedLowAshColorCastCompensation1.TabIndex = 243;
            this.label_AdvancedLowAshColorCastCompensation1.Text = "进阶低灰偏色补偿1";
            this.label_AdvancedLowAshColorCastCompensation1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LowAshColorCastCompensation
            // 
            this.label_LowAshColorCastCompensation.AutoEllipsis = true;
            this.label_LowAshColorCastCompensation.Location = new System.Drawing.Point(16, 198);
            this.label_LowAshColorCastCompensation.Name = "label_LowAshColorCastCompensation";
            this.label_LowAshColorCastCompensation.Size = new System.Drawing.Size(138, 17);
            this.label_LowAshColorCastCompensation.TabIndex = 241;
            this.label_LowAshColorCastCompensation.Text = "低灰偏色补偿";
            this.label_LowAshColorCastCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LowAshColorCastCompensationR
            // 
            this.numericUpDown_LowAshColorCastCompensationR.Location = new System.Drawing.Point(174, 198);
            this.numericUpDown_LowAshColorCastCompensationR.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationR.Name = "numericUpDown_LowAshColorCastCompensationR";
            this.numericUpDown_LowAshColorCastCompensationR.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_LowAshColorCastCompensationR.TabIndex = 254;
            // 
            // numericUpDown_LowAshColorCastCompensationG
            // 
            this.numericUpDown_LowAshColorCastCompensationG.Location = new System.Drawing.Point(339, 199);
            this.numericUpDown_LowAshColorCastCompensationG.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationG.Name = "numericUpDown_LowAshColorCastCompensationG";
            this.numericUpDown_LowAshColorCastCompensationG.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_LowAshColorCastCompensationG.TabIndex = 247;
            // 
            // numericUpDown_LowAshColorCastCompensationB
            // 
            this.numericUpDown_LowAshColorCastCompensationB.Location = new System.Drawing.Point(519, 199);
            this.numericUpDown_LowAshColorCastCompensationB.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LowAshColorCastCompensationB.Name = "numericUpDown_LowAshColorCastCompensationB";
            this.numericUpDown_LowAshColorCastCompensationB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_LowAshColorCastCompensationB.TabIndex = 255;
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation1B
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.Location = new System.Drawing.Point(519, 226);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation1B";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.TabIndex = 250;
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1B.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation1G
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.Location = new System.Drawing.Point(339, 226);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation1G";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.TabIndex = 249;
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1G.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_AdvancedRLowAshColorCastCompensation1R
            // 
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.Location = new System.Drawing.Point(174, 225);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.Name = "numericUpDown_AdvancedRLowAshColorCastCompensation1R";
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.TabIndex = 252;
            this.numericUpDown_AdvancedRLowAshColorCastCompensation1R.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_DarkBlockCompensationThree
            // 
            this.label_DarkBlockCompensationThree.AutoEllipsis = true;
            this.label_DarkBlockCompensationThree.Location = new System.Drawing.Point(16, 85);
            this.label_DarkBlockCompensationThree.Name = "label_DarkBlockCompensationThree";
            this.label_DarkBlockCompensationThree.Size = new System.Drawing.Size(138, 17);
            this.label_DarkBlockCompensationThree.TabIndex = 224;
            this.label_DarkBlockCompensationThree.Text = "暗块补偿3";
            this.label_DarkBlockCompensationThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensationTwo
            // 
            this.label_DarkBlockCompensationTwo.AutoEllipsis = true;
            this.label_DarkBlockCompensationTwo.Location = new System.Drawing.Point(16, 58);
            this.label_DarkBlockCompensationTwo.Name = "label_DarkBlockCompensationTwo";
            this.label_DarkBlockCompensationTwo.Size = new System.Drawing.Size(138, 17);
            this.label_DarkBlockCompensationTwo.TabIndex = 225;
            this.label_DarkBlockCompensationTwo.Text = "暗块补偿2";
            this.label_DarkBlockCompensationTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Expert
            // 
            this.panel_Expert.AutoScroll = true;
            this.panel_Expert.Controls.Add(this.dataGridView_RegistorList);
            this.panel_Expert.Location = new System.Drawing.Point(735, 6);
            this.panel_Expert.Name = "panel_Expert";
            this.panel_Expert.Size = new System.Drawing.Size(712, 634);
            this.panel_Expert.TabIndex = 210;
            // 
            // panel_Normal
            // 
            this.panel_Normal.AutoScroll = true;
            this.panel_Normal.Controls.Add(this.numericUpDown_dllR);
            this.panel_Normal.Controls.Add(this.numericUpDown_dllG);
            this.panel_Normal.Controls.Add(this.numericUpDown_dllB);
            this.panel_Normal.Controls.Add(this.groupBox_SerCong);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation2);
            this.panel_Normal.Controls.Add(this.label_GradientCompensationOne);
            this.panel_Normal.Controls.Add(this.label_GradientCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensation1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensation1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensation1R);
            this.panel_Normal.Controls.Add(this.numericUpDown_GradientCompensationR);
            this.panel_Normal.Controls.Add(this.checkBox_GrayHorizontalStripesEliminateEnB);
            this.panel_Normal.Controls.Add(this.checkBox_GrayHorizontalStripesEliminateEnG);
            this.panel_Normal.Controls.Add(this.label_GrayHorizontalStripesEliminateLow);
            this.panel_Normal.Controls.Add(this.checkBox_GrayHorizontalStripesEliminateEnR);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation3B);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation3G);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation3R);
            this.panel_Normal.Controls.Add(this.label_AdvancedLowAshColorCastCompensation1);
            this.panel_Normal.Controls.Add(this.label_LowAshColorCastCompensation);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationR);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_LowAshColorCastCompensationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation1B);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation1G);
            this.panel_Normal.Controls.Add(this.numericUpDown_AdvancedRLowAshColorCastCompensation1R);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationThree);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationTwo);
            this.panel_Normal.Controls.Add(this.label_DarkBlockCompensationOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOneR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOneG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThreeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwoG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThreeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationThreeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_DarkBlockCompensationTwoR);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstSweepEliminationR);
            this.panel_Normal.Controls.Add(this.label_LowGrayAdjustGrade);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnderEliminateGhostR);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnderEliminateGhostG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnderEliminateGhostB);
            this.panel_Normal.Controls.Add(this.label_FirstSweepDimElimination);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Location = new System.Drawing.Point(7, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(712, 632);
            this.panel_Normal.TabIndex = 206;
            // 
            // numericUpDown_dllR
            // 
            this.numericUpDown_dllR.Location = new System.Drawing.Point(173, 198);
            this.numericUpDown_dllR.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_dllR.Name = "numericUpDown_dllR";
            this.numericUpDown_dllR.Size = new System.Drawing.Size(71, 21);
            this.numericUpDown_dllR.TabIndex = 687;
            this.numericUpDown_dllR.Visible = false;
            // 
            // numericUpDown_dllG
            // 
            this.numericUpDown_dllG.Location = new System.Drawing.Point(339, 199);
            this.numericUpDown_dllG.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_dllG.Name = "numericUpDown_dllG";
            this.numericUpDown_dllG.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_dllG.TabIndex = 686;
            this.numericUpDown_dllG.Visible = false;
            // 
            // numericUpDown_dllB
            // 
            this.numericUpDown_dllB.Location = new System.Drawing.Point(519, 199);
            this.numericUpDown_dllB.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_dllB.Name = "numericUpDown_dllB";
            this.numericUpDown_dllB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_dllB.TabIndex = 688;
            this.numericUpDown_dllB.Visible = false;
            // 
            // groupBox_SerCong
            // 
            this.groupBox_SerCong.Controls.Add(this.crystalButton_SetConfig);
            this.groupBox_SerCong.Controls.Add(this.label_Prompt);
            this.groupBox_SerCong.Controls.Add(this.checkBox_EnableToRemoveBadPoints);
            this.groupBox_SerCong.Controls.Add(this.groupBox5);
            this.groupBox_SerCong.Location = new System.Drawing.Point(3, 340);
            this.groupBox_SerCong.Name = "groupBox_SerCong";
            this.groupBox_SerCong.Size = new System.Drawing.Size(630, 130);
            this.groupBox_SerCong.TabIndex = 685;
            this.groupBox_SerCong.TabStop = false;
            this.groupBox_SerCong.Text = "十字架消除设置";
            // 
            // crystalButton_SetConfig
            // 
            this.crystalButton_SetConfig.AutoEllipsis = true;
            this.crystalButton_SetConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetConfig.ButtonCornorRadius = 5;
            this.crystalButton_SetConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetConfig.IsButtonFoucs = false;
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(224, 18);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(108, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "十字架消除";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton1_Click);
            // 
            // label_Prompt
            // 
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(380, 22);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(168, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            // 
            // checkBox_EnableToRemoveBadPoints
            // 
            this.checkBox_EnableToRemoveBadPoints.AutoEllipsis = true;
            this.checkBox_EnableToRemoveBadPoints.Location = new System.Drawing.Point(21, 22);
            this.checkBox_EnableToRemoveBadPoints.Name = "checkBox_EnableToRemoveBadPoints";
            this.checkBox_EnableToRemoveBadPoints.Size = new System.Drawing.Size(190, 20);
            this.checkBox_EnableToRemoveBadPoints.TabIndex = 0;
            this.checkBox_EnableToRemoveBadPoints.Text = "启用十字架消除";
            this.checkBox_EnableToRemoveBadPoints.UseVisualStyleBackColor = true;
            this.checkBox_EnableToRemoveBadPoints.CheckedChanged += new System.EventHandler(this.checkBox_EnableToRemoveBadPoints_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label_chainRed);
            this.groupBox5.Controls.Add(this.label_SwapErrorPoint);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointR);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointG);
            this.groupBox5.Controls.Add(this.label_chainGreen);
            this.groupBox5.Controls.Add(this.numericUpDown_SwapErrorPointB);
            this.groupBox5.Controls.Add(this.label37);
            this.groupBox5.Controls.Add(this.label_chainBue);
            this.groupBox5.Location = new System.Drawing.Point(10, 51);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(601, 73);
            this.groupBox5.TabIndex = 62;
            this.groupBox5.TabStop = false;
            // 
            // label_chainRed
            // 
            this.label_chainRed.AutoEllipsis = true;
            this.label_chainRed.Location = new System.Drawing.Point(165, 13);
            this.label_chainRed.Name = "label_chainRed";
            this.label_chainRed.Size = new System.Drawing.Size(93, 20);
            this.label_chainRed.TabIndex = 206;
            this.label_chainRed.Text = "红芯片";
            this.label_chainRed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_SwapErrorPoint
            // 
            this.label_SwapErrorPoint.AutoEllipsis = true;
            this.label_SwapErrorPoint.Location = new System.Drawing.Point(13, 43);
            this.label_SwapErrorPoint.Name = "label_SwapErrorPoint";
            this.label_SwapErrorPoint.Size = new System.Drawing.Size(109, 21);
            this.label_SwapErrorPoint.TabIndex = 174;
            this.label_SwapErrorPoint.Text = "十字架消除等级";
            // 
            // numericUpDown_SwapErrorPointR
            // 
            this.numericUpDown_SwapErrorPointR.Location = new System.Drawing.Point(164, 41);
            this.numericUpDown_SwapErrorPointR.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_SwapErrorPointR.Name = "numericUpDown_SwapErrorPointR";
            this.numericUpDown_SwapErrorPointR.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointR.TabIndex = 202;
            this.numericUpDown_SwapErrorPointR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_SwapErrorPointG
            // 
            this.numericUpDown_SwapErrorPointG.Location = new System.Drawing.Point(294, 41);
            this.numericUpDown_SwapErrorPointG.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_SwapErrorPointG.Name = "numericUpDown_SwapErrorPointG";
            this.numericUpDown_SwapErrorPointG.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointG.TabIndex = 202;
            this.numericUpDown_SwapErrorPointG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_chainGreen
            // 
            this.label_chainGreen.AutoEllipsis = true;
            this.label_chainGreen.Location = new System.Drawing.Point(279, 13);
            this.label_chainGreen.Name = "label_chainGreen";
            this.label_chainGreen.Size = new System.Drawing.Size(93, 20);
            this.label_chainGreen.TabIndex = 207;
            this.label_chainGreen.Text = "绿芯片";
            this.label_chainGreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_SwapErrorPointB
            // 
            this.numericUpDown_SwapErrorPointB.Location = new System.Drawing.Point(414, 40);
            this.numericUpDown_SwapErrorPointB.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_SwapErrorPointB.Name = "numericUpDown_SwapErrorPointB";
            this.numericUpDown_SwapErrorPointB.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_SwapErrorPointB.TabIndex = 202;
            this.numericUpDown_SwapErrorPointB.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.AutoEllipsis = true;
            this.label37.Location = new System.Drawing.Point(505, 41);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(77, 23);
            this.label37.TabIndex = 198;
            this.label37.Text = "(0-7)";
            // 
            // label_chainBue
            // 
            this.label_chainBue.AutoEllipsis = true;
            this.label_chainBue.Location = new System.Drawing.Point(411, 13);
            this.label_chainBue.Name = "label_chainBue";
            this.label_chainBue.Size = new System.Drawing.Size(93, 20);
            this.label_chainBue.TabIndex = 208;
            this.label_chainBue.Text = "蓝芯片";
            this.label_chainBue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_AdvancedLowAshColorCastCompensation2
            // 
            this.label_AdvancedLowAshColorCastCompensation2.AutoEllipsis = true;
            this.label_AdvancedLowAshColorCastCompensation2.Location = new System.Drawing.Point(16, 252);
            this.label_AdvancedLowAshColorCastCompensation2.Name = "label_AdvancedLowAshColorCastCompensation2";
            this.label_AdvancedLowAshColorCastCompensation2.Size = new System.Drawing.Size(138, 17);
            this.label_AdvancedLowAshColorCastCompensation2.TabIndex = 289;
            this.label_AdvancedLowAshColorCastCompensation2.Text = "进阶低灰偏色补偿2";
            this.label_AdvancedLowAshColorCastCompensation2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_DarkBlockCompensationOne
            // 
            this.label_DarkBlockCompensationOne.AutoEllipsis = true;
            this.label_DarkBlockCompensationOne.Location = new System.Drawing.Point(16, 31);
            this.label_DarkBlockCompensationOne.Name = "label_DarkBlockCompensationOne";
            this.label_DarkBlockCompensationOne.Size = new System.Drawing.Size(138, 17);
            this.label_DarkBlockCompensationOne.TabIndex = 223;
            this.label_DarkBlockCompensationOne.Text = "暗块补偿1";
            this.label_DarkBlockCompensationOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_DarkBlockCompensationOneR
            // 
            this.numericUpDown_DarkBlockCompensationOneR.Location = new System.Drawing.Point(174, 28);
            this.numericUpDown_DarkBlockCompensationOneR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOneR.Name = "numericUpDown_DarkBlockCompensationOneR";
            this.numericUpDown_DarkBlockCompensationOneR.Size = new System.Drawing.Size(69, 21);
            this.numericUpDown_DarkBlockCompensationOneR.TabIndex = 236;
            // 
            // numericUpDown_DarkBlockCompensationOneG
            // 
            this.numericUpDown_DarkBlockCompensationOneG.Location = new System.Drawing.Point(339, 32);
            this.numericUpDown_DarkBlockCompensationOneG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOneG.Name = "numericUpDown_DarkBlockCompensationOneG";
            this.numericUpDown_DarkBlockCompensationOneG.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationOneG.TabIndex = 235;
            // 
            // numericUpDown_DarkBlockCompensationOneB
            // 
            this.numericUpDown_DarkBlockCompensationOneB.Location = new System.Drawing.Point(519, 32);
            this.numericUpDown_DarkBlockCompensationOneB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationOneB.Name = "numericUpDown_DarkBlockCompensationOneB";
            this.numericUpDown_DarkBlockCompensationOneB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationOneB.TabIndex = 229;
            // 
            // numericUpDown_DarkBlockCompensationThreeB
            // 
            this.numericUpDown_DarkBlockCompensationThreeB.Location = new System.Drawing.Point(519, 86);
            this.numericUpDown_DarkBlockCompensationThreeB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThreeB.Name = "numericUpDown_DarkBlockCompensationThreeB";
            this.numericUpDown_DarkBlockCompensationThreeB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationThreeB.TabIndex = 233;
            // 
            // numericUpDown_DarkBlockCompensationTwoB
            // 
            this.numericUpDown_DarkBlockCompensationTwoB.Location = new System.Drawing.Point(519, 59);
            this.numericUpDown_DarkBlockCompensationTwoB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwoB.Name = "numericUpDown_DarkBlockCompensationTwoB";
            this.numericUpDown_DarkBlockCompensationTwoB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationTwoB.TabIndex = 232;
            this.numericUpDown_DarkBlockCompensationTwoB.Value = new decimal(new int[] { 31, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationTwoG
            // 
            this.numericUpDown_DarkBlockCompensationTwoG.Location = new System.Drawing.Point(339, 59);
            this.numericUpDown_DarkBlockCompensationTwoG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwoG.Name = "numericUpDown_DarkBlockCompensationTwoG";
            this.numericUpDown_DarkBlockCompensationTwoG.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationTwoG.TabIndex = 231;
            this.numericUpDown_DarkBlockCompensationTwoG.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_DarkBlockCompensationThreeG
            // 
            this.numericUpDown_DarkBlockCompensationThreeG.Location = new System.Drawing.Point(339, 86);
            this.numericUpDown_DarkBlockCompensationThreeG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThreeG.Name = "numericUpDown_DarkBlockCompensationThreeG";
            this.numericUpDown_DarkBlockCompensationThreeG.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationThreeG.TabIndex = 230;
            // 
            // numericUpDown_DarkBlockCompensationThreeR
            // 
            this.numericUpDown_DarkBlockCompensationThreeR.Location = new System.Drawing.Point(174, 85);
            this.numericUpDown_DarkBlockCompensationThreeR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationThreeR.Name = "numericUpDown_DarkBlockCompensationThreeR";
            this.numericUpDown_DarkBlockCompensationThreeR.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationThreeR.TabIndex = 237;
            // 
            // numericUpDown_DarkBlockCompensationTwoR
            // 
            this.numericUpDown_DarkBlockCompensationTwoR.Location = new System.Drawing.Point(174, 58);
            this.numericUpDown_DarkBlockCompensationTwoR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_DarkBlockCompensationTwoR.Name = "numericUpDown_DarkBlockCompensationTwoR";
            this.numericUpDown_DarkBlockCompensationTwoR.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_DarkBlockCompensationTwoR.TabIndex = 234;
            this.numericUpDown_DarkBlockCompensationTwoR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_FirstSweepEliminationB
            // 
            this.numericUpDown_FirstSweepEliminationB.Location = new System.Drawing.Point(519, 114);
            this.numericUpDown_FirstSweepEliminationB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationB.Name = "numericUpDown_FirstSweepEliminationB";
            this.numericUpDown_FirstSweepEliminationB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_FirstSweepEliminationB.TabIndex = 217;
            // 
            // numericUpDown_FirstSweepEliminationG
            // 
            this.numericUpDown_FirstSweepEliminationG.Location = new System.Drawing.Point(339, 114);
            this.numericUpDown_FirstSweepEliminationG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationG.Name = "numericUpDown_FirstSweepEliminationG";
            this.numericUpDown_FirstSweepEliminationG.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_FirstSweepEliminationG.TabIndex = 218;
            // 
            // numericUpDown_FirstSweepEliminationR
            // 
            this.numericUpDown_FirstSweepEliminationR.Location = new System.Drawing.Point(174, 113);
            this.numericUpDown_FirstSweepEliminationR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_FirstSweepEliminationR.Name = "numericUpDown_FirstSweepEliminationR";
            this.numericUpDown_FirstSweepEliminationR.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_FirstSweepEliminationR.TabIndex = 219;
            // 
            // label_LowGrayAdjustGrade
            // 
            this.label_LowGrayAdjustGrade.AutoEllipsis = true;
            this.label_LowGrayAdjustGrade.Location = new System.Drawing.Point(16, 140);
            this.label_LowGrayAdjustGrade.Name = "label_LowGrayAdjustGrade";
            this.label_LowGrayAdjustGrade.Size = new System.Drawing.Size(138, 17);
            this.label_LowGrayAdjustGrade.TabIndex = 211;
            this.label_LowGrayAdjustGrade.Text = "下鬼影消除等级";
            this.label_LowGrayAdjustGrade.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_UnderEliminateGhostR
            // 
            this.numericUpDown_UnderEliminateGhostR.Location = new System.Drawing.Point(174, 140);
            this.numericUpDown_UnderEliminateGhostR.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_UnderEliminateGhostR.Name = "numericUpDown_UnderEliminateGhostR";
            this.numericUpDown_UnderEliminateGhostR.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_UnderEliminateGhostR.TabIndex = 214;
            this.numericUpDown_UnderEliminateGhostR.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown_UnderEliminateGhostG
            // 
            this.numericUpDown_UnderEliminateGhostG.Location = new System.Drawing.Point(339, 141);
            this.numericUpDown_UnderEliminateGhostG.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_UnderEliminateGhostG.Name = "numericUpDown_UnderEliminateGhostG";
            this.numericUpDown_UnderEliminateGhostG.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_UnderEliminateGhostG.TabIndex = 215;
            // 
            // numericUpDown_UnderEliminateGhostB
            // 
            this.numericUpDown_UnderEliminateGhostB.Location = new System.Drawing.Point(519, 141);
            this.numericUpDown_UnderEliminateGhostB.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_UnderEliminateGhostB.Name = "numericUpDown_UnderEliminateGhostB";
            this.numericUpDown_UnderEliminateGhostB.Size = new System.Drawing.Size(70, 21);
            this.numericUpDown_UnderEliminateGhostB.TabIndex = 216;
            // 
            // label_FirstSweepDimElimination
            // 
            this.label_FirstSweepDimElimination.AutoEllipsis = true;
            this.label_FirstSweepDimElimination.Location = new System.Drawing.Point(16, 113);
            this.label_FirstSweepDimElimination.Name = "label_FirstSweepDimElimination";
            this.label_FirstSweepDimElimination.Size = new System.Drawing.Size(138, 17);
            this.label_FirstSweepDimElimination.TabIndex = 210;
            this.label_FirstSweepDimElimination.Text = "第一扫偏暗消除";
            this.label_FirstSweepDimElimination.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_ChipCurrentGain1
            // 
            this.uC_ChipCurrentGain1.FontAdjuster = fontAdjuster1;
            this.uC_ChipCurrentGain1.LanguageFileName = "";
            this.uC_ChipCurrentGain1.LanguageTable = null;
            this.uC_ChipCurrentGain1.Location = new System.Drawing.Point(3, 476);
            this.uC_ChipCurrentGain1.Name = "uC_ChipCurrentGain1";
            this.uC_ChipCurrentGain1.ProxyLangName = "";
            this.uC_ChipCurrentGain1.Size = new System.Drawing.Size(652, 155);
            this.uC_ChipCurrentGain1.TabIndex = 208;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(171, 5);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(86, 20);
            this.label_redChip.TabIndex = 146;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(321, 6);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(93, 20);
            this.label_greenChip.TabIndex = 147;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(503, 6);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(93, 20);
            this.label_blueChip.TabIndex = 148;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UC_MBI5754BExtend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_MBI5754BExtend";
            this.Size = new System.Drawing.Size(1457, 683);
            this.Load += new System.EventHandler(this.UC_MBI5754BExtend_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensation1R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation3R)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_RegistorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowAshColorCastCompensationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1B)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1G)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdvancedRLowAshColorCastCompensation1R)).EndInit();
            this.panel_Expert.ResumeLayout(false);
            this.panel_Normal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_dllB)).EndInit();
            this.groupBox_SerCong.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SwapErrorPointB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationThreeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DarkBlockCompensationTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstSweepEliminationR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_UnderEliminateGhostB)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_GradientCompensationOne;
        private System.Windows.Forms.Label label_GradientCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensation1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensationB;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensation1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensation1R;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientCompensationR;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.CheckBox checkBox_GrayHorizontalStripesEliminateEnB;
        private System.Windows.Forms.CheckBox checkBox_GrayHorizontalStripesEliminateEnG;
        private System.Windows.Forms.Label label_GrayHorizontalStripesEliminateLow;
        private System.Windows.Forms.CheckBox checkBox_GrayHorizontalStripesEliminateEnR;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation3B;
        private Nova.Control.CrystalButton crystalButton_Send;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation3G;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation3R;
        private System.Windows.Forms.DataGridView dataGridView_RegistorList;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation1;
        private System.Windows.Forms.Label label_LowAshColorCastCompensation;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationR;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshColorCastCompensationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation1B;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation1G;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdvancedRLowAshColorCastCompensation1R;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Panel panel_Expert;
        private System.Windows.Forms.Panel panel_Normal;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOneR;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOneG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationOneB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThreeB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwoB;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwoG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThreeG;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationThreeR;
        private System.Windows.Forms.NumericUpDown numericUpDown_DarkBlockCompensationTwoR;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationB;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationG;
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstSweepEliminationR;
        private System.Windows.Forms.Label label_LowGrayAdjustGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_UnderEliminateGhostR;
        private System.Windows.Forms.NumericUpDown numericUpDown_UnderEliminateGhostG;
        private System.Windows.Forms.NumericUpDown numericUpDown_UnderEliminateGhostB;
        private System.Windows.Forms.Label label_FirstSweepDimElimination;
        private SyveTra.GigabitSystem.UI.NewChip.UC_ChipCurrentGain uC_ChipCurrentGain1;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_AdvancedLowAshColorCastCompensation2;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointR;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointG;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_SwapErrorPointB;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.NumericUpDown numericUpDown_dllR;
        private System.Windows.Forms.NumericUpDown numericUpDown_dllG;
        private System.Windows.Forms.NumericUpDown numericUpDown_dllB;
    }
}
