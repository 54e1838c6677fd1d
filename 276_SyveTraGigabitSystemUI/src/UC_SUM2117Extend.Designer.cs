namespace SyveTra.GigabitSystem.UI
{
	partial class UC_SUM2117Extend
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region 组件设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.label_Vanishingcompensation = new System.Windows.Forms.Label();
			this.label_blankingSetting = new System.Windows.Forms.Label();
			this.label_chainRed = new System.Windows.Forms.Label();
			this.label_chainGreen = new System.Windows.Forms.Label();
			this.label_chainBue = new System.Windows.Forms.Label();
			this.comboBox_RVanishingcompensation = new System.Windows.Forms.ComboBox();
			this.comboBox_GVanishingcompensation = new System.Windows.Forms.ComboBox();
			this.comboBox_BVanishingcompensation = new System.Windows.Forms.ComboBox();
			this.comboBox_RblankingSetting = new System.Windows.Forms.ComboBox();
			this.comboBox_GblankingSetting = new System.Windows.Forms.ComboBox();
			this.comboBox_BblankingSetting = new System.Windows.Forms.ComboBox();
			this.crystalButton_expert = new Nova.Control.CrystalButton();
			this.label_Inflection = new System.Windows.Forms.Label();
			this.label_CurrentStall = new System.Windows.Forms.Label();
			this.comboBox_Inflection = new System.Windows.Forms.ComboBox();
			this.label_dataIn = new System.Windows.Forms.Label();
			this.comboBox_DataInput = new System.Windows.Forms.ComboBox();
			this.comboBox_CurrentStall = new System.Windows.Forms.ComboBox();
			this.groupBox_first = new System.Windows.Forms.GroupBox();
			this.textBox_greenHighReg = new System.Windows.Forms.TextBox();
			this.textBox_blueLowReg = new System.Windows.Forms.TextBox();
			this.label_lowByte = new System.Windows.Forms.Label();
			this.textBox_greenLowReg = new System.Windows.Forms.TextBox();
			this.label_hightByte = new System.Windows.Forms.Label();
			this.textBox_redHighReg = new System.Windows.Forms.TextBox();
			this.label_blue = new System.Windows.Forms.Label();
			this.textBox_redLowReg = new System.Windows.Forms.TextBox();
			this.label_green = new System.Windows.Forms.Label();
			this.label_red = new System.Windows.Forms.Label();
			this.textBox_blueHighReg = new System.Windows.Forms.TextBox();
			this.groupBox_first.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_Vanishingcompensation
			// 
			this.label_Vanishingcompensation.AutoEllipsis = true;
			this.label_Vanishingcompensation.Location = new System.Drawing.Point( 13, 60 );
			this.label_Vanishingcompensation.Name = "label_Vanishingcompensation";
			this.label_Vanishingcompensation.Size = new System.Drawing.Size( 75, 20 );
			this.label_Vanishingcompensation.TabIndex = 22;
			this.label_Vanishingcompensation.Text = "消影补偿：";
			// 
			// label_blankingSetting
			// 
			this.label_blankingSetting.AutoEllipsis = true;
			this.label_blankingSetting.Location = new System.Drawing.Point( 13, 103 );
			this.label_blankingSetting.Name = "label_blankingSetting";
			this.label_blankingSetting.Size = new System.Drawing.Size( 102, 20 );
			this.label_blankingSetting.TabIndex = 23;
			this.label_blankingSetting.Text = "消隐等级：";
			// 
			// label_chainRed
			// 
			this.label_chainRed.AutoEllipsis = true;
			this.label_chainRed.Location = new System.Drawing.Point( 138, 19 );
			this.label_chainRed.Name = "label_chainRed";
			this.label_chainRed.Size = new System.Drawing.Size( 65, 20 );
			this.label_chainRed.TabIndex = 24;
			this.label_chainRed.Text = "红芯片";
			// 
			// label_chainGreen
			// 
			this.label_chainGreen.AutoEllipsis = true;
			this.label_chainGreen.Location = new System.Drawing.Point( 270, 19 );
			this.label_chainGreen.Name = "label_chainGreen";
			this.label_chainGreen.Size = new System.Drawing.Size( 100, 20 );
			this.label_chainGreen.TabIndex = 25;
			this.label_chainGreen.Text = "绿芯片";
			// 
			// label_chainBue
			// 
			this.label_chainBue.AutoEllipsis = true;
			this.label_chainBue.Location = new System.Drawing.Point( 412, 19 );
			this.label_chainBue.Name = "label_chainBue";
			this.label_chainBue.Size = new System.Drawing.Size( 84, 20 );
			this.label_chainBue.TabIndex = 26;
			this.label_chainBue.Text = "蓝芯片";
			// 
			// comboBox_RVanishingcompensation
			// 
			this.comboBox_RVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RVanishingcompensation.FormattingEnabled = true;
			this.comboBox_RVanishingcompensation.Location = new System.Drawing.Point( 118, 57 );
			this.comboBox_RVanishingcompensation.Name = "comboBox_RVanishingcompensation";
			this.comboBox_RVanishingcompensation.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_RVanishingcompensation.TabIndex = 27;
			// 
			// comboBox_GVanishingcompensation
			// 
			this.comboBox_GVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GVanishingcompensation.FormattingEnabled = true;
			this.comboBox_GVanishingcompensation.Location = new System.Drawing.Point( 258, 57 );
			this.comboBox_GVanishingcompensation.Name = "comboBox_GVanishingcompensation";
			this.comboBox_GVanishingcompensation.Size = new System.Drawing.Size( 88, 20 );
			this.comboBox_GVanishingcompensation.TabIndex = 28;
			// 
			// comboBox_BVanishingcompensation
			// 
			this.comboBox_BVanishingcompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BVanishingcompensation.FormattingEnabled = true;
			this.comboBox_BVanishingcompensation.Location = new System.Drawing.Point( 404, 57 );
			this.comboBox_BVanishingcompensation.Name = "comboBox_BVanishingcompensation";
			this.comboBox_BVanishingcompensation.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_BVanishingcompensation.TabIndex = 29;
			// 
			// comboBox_RblankingSetting
			// 
			this.comboBox_RblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RblankingSetting.FormattingEnabled = true;
			this.comboBox_RblankingSetting.Location = new System.Drawing.Point( 118, 103 );
			this.comboBox_RblankingSetting.Name = "comboBox_RblankingSetting";
			this.comboBox_RblankingSetting.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_RblankingSetting.TabIndex = 30;
			// 
			// comboBox_GblankingSetting
			// 
			this.comboBox_GblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GblankingSetting.FormattingEnabled = true;
			this.comboBox_GblankingSetting.Location = new System.Drawing.Point( 258, 103 );
			this.comboBox_GblankingSetting.Name = "comboBox_GblankingSetting";
			this.comboBox_GblankingSetting.Size = new System.Drawing.Size( 88, 20 );
			this.comboBox_GblankingSetting.TabIndex = 31;
			// 
			// comboBox_BblankingSetting
			// 
			this.comboBox_BblankingSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BblankingSetting.FormattingEnabled = true;
			this.comboBox_BblankingSetting.Location = new System.Drawing.Point( 404, 100 );
			this.comboBox_BblankingSetting.Name = "comboBox_BblankingSetting";
			this.comboBox_BblankingSetting.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_BblankingSetting.TabIndex = 32;
			// 
			// crystalButton_expert
			// 
			this.crystalButton_expert.AutoEllipsis = true;
			this.crystalButton_expert.BackColor = System.Drawing.Color.DodgerBlue;
			this.crystalButton_expert.BottonActivatedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_expert.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_expert.ButtonClickColor = System.Drawing.Color.Green;
			this.crystalButton_expert.ButtonCornorRadius = 5;
			this.crystalButton_expert.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
			this.crystalButton_expert.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
			this.crystalButton_expert.ForeColor = System.Drawing.Color.Black;
			this.crystalButton_expert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.crystalButton_expert.IsButtonFoucs = false;
			this.crystalButton_expert.Location = new System.Drawing.Point( 15, 226 );
			this.crystalButton_expert.Name = "crystalButton_expert";
			this.crystalButton_expert.Size = new System.Drawing.Size( 100, 33 );
			this.crystalButton_expert.TabIndex = 124;
			this.crystalButton_expert.Text = "高级模式";
			this.crystalButton_expert.Transparency = 50;
			this.crystalButton_expert.UseVisualStyleBackColor = false;
			this.crystalButton_expert.Click += new System.EventHandler( this.crystalButton_expert_Click );
			// 
			// label_Inflection
			// 
			this.label_Inflection.AutoEllipsis = true;
			this.label_Inflection.Location = new System.Drawing.Point( 13, 146 );
			this.label_Inflection.Name = "label_Inflection";
			this.label_Inflection.Size = new System.Drawing.Size( 64, 20 );
			this.label_Inflection.TabIndex = 126;
			this.label_Inflection.Text = "拐点：";
			// 
			// label_CurrentStall
			// 
			this.label_CurrentStall.AutoEllipsis = true;
			this.label_CurrentStall.Location = new System.Drawing.Point( 13, 189 );
			this.label_CurrentStall.Name = "label_CurrentStall";
			this.label_CurrentStall.Size = new System.Drawing.Size( 76, 20 );
			this.label_CurrentStall.TabIndex = 128;
			this.label_CurrentStall.Text = "电流档位：";
			this.label_CurrentStall.Visible = false;
			// 
			// comboBox_Inflection
			// 
			this.comboBox_Inflection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Inflection.FormattingEnabled = true;
			this.comboBox_Inflection.Location = new System.Drawing.Point( 118, 146 );
			this.comboBox_Inflection.Name = "comboBox_Inflection";
			this.comboBox_Inflection.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_Inflection.TabIndex = 130;
			// 
			// label_dataIn
			// 
			this.label_dataIn.AutoEllipsis = true;
			this.label_dataIn.Location = new System.Drawing.Point( 256, 149 );
			this.label_dataIn.Name = "label_dataIn";
			this.label_dataIn.Size = new System.Drawing.Size( 90, 20 );
			this.label_dataIn.TabIndex = 131;
			this.label_dataIn.Text = "数据输入模式：";
			// 
			// comboBox_DataInput
			// 
			this.comboBox_DataInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataInput.FormattingEnabled = true;
			this.comboBox_DataInput.Location = new System.Drawing.Point( 404, 146 );
			this.comboBox_DataInput.Name = "comboBox_DataInput";
			this.comboBox_DataInput.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_DataInput.TabIndex = 132;
			// 
			// comboBox_CurrentStall
			// 
			this.comboBox_CurrentStall.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_CurrentStall.FormattingEnabled = true;
			this.comboBox_CurrentStall.Location = new System.Drawing.Point( 118, 189 );
			this.comboBox_CurrentStall.Name = "comboBox_CurrentStall";
			this.comboBox_CurrentStall.Size = new System.Drawing.Size( 85, 20 );
			this.comboBox_CurrentStall.TabIndex = 133;
			this.comboBox_CurrentStall.Visible = false;
			// 
			// groupBox_first
			// 
			this.groupBox_first.Controls.Add( this.textBox_greenHighReg );
			this.groupBox_first.Controls.Add( this.textBox_blueLowReg );
			this.groupBox_first.Controls.Add( this.label_lowByte );
			this.groupBox_first.Controls.Add( this.textBox_greenLowReg );
			this.groupBox_first.Controls.Add( this.label_hightByte );
			this.groupBox_first.Controls.Add( this.textBox_redHighReg );
			this.groupBox_first.Controls.Add( this.label_blue );
			this.groupBox_first.Controls.Add( this.textBox_redLowReg );
			this.groupBox_first.Controls.Add( this.label_green );
			this.groupBox_first.Controls.Add( this.label_red );
			this.groupBox_first.Controls.Add( this.textBox_blueHighReg );
			this.groupBox_first.Location = new System.Drawing.Point( 15, 13 );
			this.groupBox_first.Name = "groupBox_first";
			this.groupBox_first.Size = new System.Drawing.Size( 549, 196 );
			this.groupBox_first.TabIndex = 134;
			this.groupBox_first.TabStop = false;
			this.groupBox_first.Text = "第一组寄存器";
			this.groupBox_first.Visible = false;
			// 
			// textBox_greenHighReg
			// 
			this.textBox_greenHighReg.Location = new System.Drawing.Point( 163, 97 );
			this.textBox_greenHighReg.Name = "textBox_greenHighReg";
			this.textBox_greenHighReg.Size = new System.Drawing.Size( 66, 21 );
			this.textBox_greenHighReg.TabIndex = 3;
			this.textBox_greenHighReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// textBox_blueLowReg
			// 
			this.textBox_blueLowReg.Location = new System.Drawing.Point( 305, 143 );
			this.textBox_blueLowReg.Name = "textBox_blueLowReg";
			this.textBox_blueLowReg.Size = new System.Drawing.Size( 65, 21 );
			this.textBox_blueLowReg.TabIndex = 6;
			this.textBox_blueLowReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// label_lowByte
			// 
			this.label_lowByte.AutoEllipsis = true;
			this.label_lowByte.Location = new System.Drawing.Point( 296, 17 );
			this.label_lowByte.Name = "label_lowByte";
			this.label_lowByte.Size = new System.Drawing.Size( 85, 20 );
			this.label_lowByte.TabIndex = 5;
			this.label_lowByte.Text = "低字节(Hex)";
			// 
			// textBox_greenLowReg
			// 
			this.textBox_greenLowReg.Location = new System.Drawing.Point( 305, 95 );
			this.textBox_greenLowReg.Name = "textBox_greenLowReg";
			this.textBox_greenLowReg.Size = new System.Drawing.Size( 66, 21 );
			this.textBox_greenLowReg.TabIndex = 4;
			this.textBox_greenLowReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// label_hightByte
			// 
			this.label_hightByte.AutoEllipsis = true;
			this.label_hightByte.Location = new System.Drawing.Point( 150, 17 );
			this.label_hightByte.Name = "label_hightByte";
			this.label_hightByte.Size = new System.Drawing.Size( 85, 20 );
			this.label_hightByte.TabIndex = 4;
			this.label_hightByte.Text = "高字节(Hex)";
			// 
			// textBox_redHighReg
			// 
			this.textBox_redHighReg.Location = new System.Drawing.Point( 163, 53 );
			this.textBox_redHighReg.Name = "textBox_redHighReg";
			this.textBox_redHighReg.Size = new System.Drawing.Size( 66, 21 );
			this.textBox_redHighReg.TabIndex = 1;
			this.textBox_redHighReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// label_blue
			// 
			this.label_blue.AutoEllipsis = true;
			this.label_blue.Location = new System.Drawing.Point( 36, 146 );
			this.label_blue.Name = "label_blue";
			this.label_blue.Size = new System.Drawing.Size( 99, 20 );
			this.label_blue.TabIndex = 3;
			this.label_blue.Text = "蓝芯片：";
			// 
			// textBox_redLowReg
			// 
			this.textBox_redLowReg.Location = new System.Drawing.Point( 305, 51 );
			this.textBox_redLowReg.Name = "textBox_redLowReg";
			this.textBox_redLowReg.Size = new System.Drawing.Size( 66, 21 );
			this.textBox_redLowReg.TabIndex = 2;
			this.textBox_redLowReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// label_green
			// 
			this.label_green.AutoEllipsis = true;
			this.label_green.Location = new System.Drawing.Point( 36, 98 );
			this.label_green.Name = "label_green";
			this.label_green.Size = new System.Drawing.Size( 99, 20 );
			this.label_green.TabIndex = 2;
			this.label_green.Text = "绿芯片：";
			// 
			// label_red
			// 
			this.label_red.AutoEllipsis = true;
			this.label_red.Location = new System.Drawing.Point( 36, 54 );
			this.label_red.Name = "label_red";
			this.label_red.Size = new System.Drawing.Size( 99, 20 );
			this.label_red.TabIndex = 1;
			this.label_red.Text = "红芯片：";
			// 
			// textBox_blueHighReg
			// 
			this.textBox_blueHighReg.Location = new System.Drawing.Point( 163, 145 );
			this.textBox_blueHighReg.Name = "textBox_blueHighReg";
			this.textBox_blueHighReg.Size = new System.Drawing.Size( 66, 21 );
			this.textBox_blueHighReg.TabIndex = 5;
			this.textBox_blueHighReg.Validating += new System.ComponentModel.CancelEventHandler( this.textBox_redHighReg_Validating );
			// 
			// UC_SUM2117Extend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add( this.groupBox_first );
			this.Controls.Add( this.comboBox_CurrentStall );
			this.Controls.Add( this.comboBox_DataInput );
			this.Controls.Add( this.label_dataIn );
			this.Controls.Add( this.comboBox_Inflection );
			this.Controls.Add( this.label_CurrentStall );
			this.Controls.Add( this.label_Inflection );
			this.Controls.Add( this.crystalButton_expert );
			this.Controls.Add( this.comboBox_BblankingSetting );
			this.Controls.Add( this.comboBox_GblankingSetting );
			this.Controls.Add( this.comboBox_RblankingSetting );
			this.Controls.Add( this.comboBox_BVanishingcompensation );
			this.Controls.Add( this.comboBox_GVanishingcompensation );
			this.Controls.Add( this.comboBox_RVanishingcompensation );
			this.Controls.Add( this.label_chainBue );
			this.Controls.Add( this.label_chainGreen );
			this.Controls.Add( this.label_chainRed );
			this.Controls.Add( this.label_blankingSetting );
			this.Controls.Add( this.label_Vanishingcompensation );
			this.Name = "UC_SUM2117Extend";
			this.Size = new System.Drawing.Size( 580, 264 );
			this.Load += new System.EventHandler( this.UC_SUM2117Extend_Load );
			this.groupBox_first.ResumeLayout( false );
			this.groupBox_first.PerformLayout();
			this.ResumeLayout( false );

		}

		#endregion

		private System.Windows.Forms.Label label_Vanishingcompensation;
		private System.Windows.Forms.Label label_blankingSetting;
		private System.Windows.Forms.Label label_chainRed;
		private System.Windows.Forms.Label label_chainGreen;
		private System.Windows.Forms.Label label_chainBue;
		private System.Windows.Forms.ComboBox comboBox_RVanishingcompensation;
		private System.Windows.Forms.ComboBox comboBox_GVanishingcompensation;
		private System.Windows.Forms.ComboBox comboBox_BVanishingcompensation;
		private System.Windows.Forms.ComboBox comboBox_RblankingSetting;
		private System.Windows.Forms.ComboBox comboBox_GblankingSetting;
		private System.Windows.Forms.ComboBox comboBox_BblankingSetting;
		private Nova.Control.CrystalButton crystalButton_expert;
		private System.Windows.Forms.Label label_Inflection;
		private System.Windows.Forms.Label label_CurrentStall;
		private System.Windows.Forms.ComboBox comboBox_Inflection;
		private System.Windows.Forms.Label label_dataIn;
		private System.Windows.Forms.ComboBox comboBox_DataInput;
		private System.Windows.Forms.ComboBox comboBox_CurrentStall;
		private System.Windows.Forms.GroupBox groupBox_first;
		private System.Windows.Forms.TextBox textBox_greenHighReg;
		private System.Windows.Forms.TextBox textBox_blueLowReg;
		private System.Windows.Forms.Label label_lowByte;
		private System.Windows.Forms.TextBox textBox_greenLowReg;
		private System.Windows.Forms.Label label_hightByte;
		private System.Windows.Forms.TextBox textBox_redHighReg;
		private System.Windows.Forms.Label label_blue;
		private System.Windows.Forms.TextBox textBox_redLowReg;
		private System.Windows.Forms.Label label_green;
		private System.Windows.Forms.Label label_red;
		private System.Windows.Forms.TextBox textBox_blueHighReg;
	}
}
