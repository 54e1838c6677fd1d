namespace SyveTra.GigabitSystem.UI
{
	partial class UC_MY9366Extend
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
			this.label_FirstScanComp = new System.Windows.Forms.Label();
			this.label_blueChip = new System.Windows.Forms.Label();
			this.label_greenChip = new System.Windows.Forms.Label();
			this.label_redChip = new System.Windows.Forms.Label();
			this.comboBox_RFirstScan = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GFirstScan = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BFirstScan = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BSmallAdjust = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GSmallAdjust = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RSmallAdjust = new Nova.Control.ComboBoxWithTooltip();
			this.label_SmallAdjust = new System.Windows.Forms.Label();
			this.comboBox_BLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
			this.label_LowGraySet = new System.Windows.Forms.Label();
			this.label_CurrentCompensation = new System.Windows.Forms.Label();
			this.label_IsClearGhost = new System.Windows.Forms.Label();
			this.comboBox_BCurrentCompensation = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GCurrentCompensation = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RCurrentCompensation = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_BIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_GIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
			this.comboBox_RIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
			this.SuspendLayout();
			// 
			// label_FirstScanComp
			// 
			this.label_FirstScanComp.AutoEllipsis = true;
			this.label_FirstScanComp.Location = new System.Drawing.Point(15, 90);
			this.label_FirstScanComp.Name = "label_FirstScanComp";
			this.label_FirstScanComp.Size = new System.Drawing.Size(114, 23);
			this.label_FirstScanComp.TabIndex = 0;
			this.label_FirstScanComp.Text = "第一扫补偿:";
			// 
			// label_blueChip
			// 
			this.label_blueChip.AutoEllipsis = true;
			this.label_blueChip.Location = new System.Drawing.Point(401, 18);
			this.label_blueChip.Name = "label_blueChip";
			this.label_blueChip.Size = new System.Drawing.Size(93, 20);
			this.label_blueChip.TabIndex = 5;
			this.label_blueChip.Text = "蓝芯片";
			this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_greenChip
			// 
			this.label_greenChip.AutoEllipsis = true;
			this.label_greenChip.Location = new System.Drawing.Point(268, 18);
			this.label_greenChip.Name = "label_greenChip";
			this.label_greenChip.Size = new System.Drawing.Size(93, 20);
			this.label_greenChip.TabIndex = 4;
			this.label_greenChip.Text = "绿芯片";
			this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_redChip
			// 
			this.label_redChip.AutoEllipsis = true;
			this.label_redChip.Location = new System.Drawing.Point(137, 18);
			this.label_redChip.Name = "label_redChip";
			this.label_redChip.Size = new System.Drawing.Size(93, 20);
			this.label_redChip.TabIndex = 3;
			this.label_redChip.Text = "红芯片";
			this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// comboBox_RFirstScan
			// 
			this.comboBox_RFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RFirstScan.FormattingEnabled = true;
			this.comboBox_RFirstScan.Location = new System.Drawing.Point(135, 88);
			this.comboBox_RFirstScan.Name = "comboBox_RFirstScan";
			this.comboBox_RFirstScan.Size = new System.Drawing.Size(87, 20);
			this.comboBox_RFirstScan.TabIndex = 6;
			// 
			// comboBox_GFirstScan
			// 
			this.comboBox_GFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GFirstScan.FormattingEnabled = true;
			this.comboBox_GFirstScan.Location = new System.Drawing.Point(266, 88);
			this.comboBox_GFirstScan.Name = "comboBox_GFirstScan";
			this.comboBox_GFirstScan.Size = new System.Drawing.Size(87, 20);
			this.comboBox_GFirstScan.TabIndex = 7;
			// 
			// comboBox_BFirstScan
			// 
			this.comboBox_BFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BFirstScan.FormattingEnabled = true;
			this.comboBox_BFirstScan.Location = new System.Drawing.Point(400, 88);
			this.comboBox_BFirstScan.Name = "comboBox_BFirstScan";
			this.comboBox_BFirstScan.Size = new System.Drawing.Size(87, 20);
			this.comboBox_BFirstScan.TabIndex = 8;
			// 
			// comboBox_BSmallAdjust
			// 
			this.comboBox_BSmallAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BSmallAdjust.FormattingEnabled = true;
			this.comboBox_BSmallAdjust.Location = new System.Drawing.Point(400, 127);
			this.comboBox_BSmallAdjust.Name = "comboBox_BSmallAdjust";
			this.comboBox_BSmallAdjust.Size = new System.Drawing.Size(87, 20);
			this.comboBox_BSmallAdjust.TabIndex = 12;
			// 
			// comboBox_GSmallAdjust
			// 
			this.comboBox_GSmallAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GSmallAdjust.FormattingEnabled = true;
			this.comboBox_GSmallAdjust.Location = new System.Drawing.Point(266, 127);
			this.comboBox_GSmallAdjust.Name = "comboBox_GSmallAdjust";
			this.comboBox_GSmallAdjust.Size = new System.Drawing.Size(87, 20);
			this.comboBox_GSmallAdjust.TabIndex = 11;
			// 
			// comboBox_RSmallAdjust
			// 
			this.comboBox_RSmallAdjust.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RSmallAdjust.FormattingEnabled = true;
			this.comboBox_RSmallAdjust.Location = new System.Drawing.Point(135, 127);
			this.comboBox_RSmallAdjust.Name = "comboBox_RSmallAdjust";
			this.comboBox_RSmallAdjust.Size = new System.Drawing.Size(87, 20);
			this.comboBox_RSmallAdjust.TabIndex = 10;
			// 
			// label_SmallAdjust
			// 
			this.label_SmallAdjust.AutoEllipsis = true;
			this.label_SmallAdjust.Location = new System.Drawing.Point(15, 129);
			this.label_SmallAdjust.Name = "label_SmallAdjust";
			this.label_SmallAdjust.Size = new System.Drawing.Size(114, 23);
			this.label_SmallAdjust.TabIndex = 9;
			this.label_SmallAdjust.Text = "微调:";
			// 
			// comboBox_BLowGrayValue
			// 
			this.comboBox_BLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BLowGrayValue.FormattingEnabled = true;
			this.comboBox_BLowGrayValue.Location = new System.Drawing.Point(400, 51);
			this.comboBox_BLowGrayValue.Name = "comboBox_BLowGrayValue";
			this.comboBox_BLowGrayValue.Size = new System.Drawing.Size(87, 20);
			this.comboBox_BLowGrayValue.TabIndex = 16;
			// 
			// comboBox_GLowGrayValue
			// 
			this.comboBox_GLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GLowGrayValue.FormattingEnabled = true;
			this.comboBox_GLowGrayValue.Location = new System.Drawing.Point(266, 51);
			this.comboBox_GLowGrayValue.Name = "comboBox_GLowGrayValue";
			this.comboBox_GLowGrayValue.Size = new System.Drawing.Size(87, 20);
			this.comboBox_GLowGrayValue.TabIndex = 15;
			// 
			// comboBox_RLowGrayValue
			// 
			this.comboBox_RLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RLowGrayValue.FormattingEnabled = true;
			this.comboBox_RLowGrayValue.Location = new System.Drawing.Point(135, 51);
			this.comboBox_RLowGrayValue.Name = "comboBox_RLowGrayValue";
			this.comboBox_RLowGrayValue.Size = new System.Drawing.Size(87, 20);
			this.comboBox_RLowGrayValue.TabIndex = 14;
			// 
			// label_LowGraySet
			// 
			this.label_LowGraySet.AutoEllipsis = true;
			this.label_LowGraySet.Location = new System.Drawing.Point(15, 53);
			this.label_LowGraySet.Name = "label_LowGraySet";
			this.label_LowGraySet.Size = new System.Drawing.Size(114, 23);
			this.label_LowGraySet.TabIndex = 13;
			this.label_LowGraySet.Text = "低灰补偿:";
			// 
			// label_CurrentCompensation
			// 
			this.label_CurrentCompensation.AutoEllipsis = true;
			this.label_CurrentCompensation.Location = new System.Drawing.Point(15, 199);
			this.label_CurrentCompensation.Name = "label_CurrentCompensation";
			this.label_CurrentCompensation.Size = new System.Drawing.Size(114, 23);
			this.label_CurrentCompensation.TabIndex = 17;
			this.label_CurrentCompensation.Text = "电流设置:";
			// 
			// label_IsClearGhost
			// 
			this.label_IsClearGhost.AutoEllipsis = true;
			this.label_IsClearGhost.Location = new System.Drawing.Point(15, 165);
			this.label_IsClearGhost.Name = "label_IsClearGhost";
			this.label_IsClearGhost.Size = new System.Drawing.Size(114, 23);
			this.label_IsClearGhost.TabIndex = 18;
			this.label_IsClearGhost.Text = "鬼影消除:";
			// 
			// comboBox_BCurrentCompensation
			// 
			this.comboBox_BCurrentCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BCurrentCompensation.FormattingEnabled = true;
			this.comboBox_BCurrentCompensation.Location = new System.Drawing.Point(400, 198);
			this.comboBox_BCurrentCompensation.Name = "comboBox_BCurrentCompensation";
			this.comboBox_BCurrentCompensation.Size = new System.Drawing.Size(87, 20);
			this.comboBox_BCurrentCompensation.TabIndex = 21;
			// 
			// comboBox_GCurrentCompensation
			// 
			this.comboBox_GCurrentCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GCurrentCompensation.FormattingEnabled = true;
			this.comboBox_GCurrentCompensation.Location = new System.Drawing.Point(266, 198);
			this.comboBox_GCurrentCompensation.Name = "comboBox_GCurrentCompensation";
			this.comboBox_GCurrentCompensation.Size = new System.Drawing.Size(87, 20);
			this.comboBox_GCurrentCompensation.TabIndex = 20;
			// 
			// comboBox_RCurrentCompensation
			// 
			this.comboBox_RCurrentCompensation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RCurrentCompensation.FormattingEnabled = true;
			this.comboBox_RCurrentCompensation.Location = new System.Drawing.Point(135, 198);
			this.comboBox_RCurrentCompensation.Name = "comboBox_RCurrentCompensation";
			this.comboBox_RCurrentCompensation.Size = new System.Drawing.Size(87, 20);
			this.comboBox_RCurrentCompensation.TabIndex = 19;
			// 
			// comboBox_BIsClearGhost
			// 
			this.comboBox_BIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_BIsClearGhost.FormattingEnabled = true;
			this.comboBox_BIsClearGhost.Location = new System.Drawing.Point(400, 163);
			this.comboBox_BIsClearGhost.Name = "comboBox_BIsClearGhost";
			this.comboBox_BIsClearGhost.Size = new System.Drawing.Size(87, 20);
			this.comboBox_BIsClearGhost.TabIndex = 24;
			// 
			// comboBox_GIsClearGhost
			// 
			this.comboBox_GIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_GIsClearGhost.FormattingEnabled = true;
			this.comboBox_GIsClearGhost.Location = new System.Drawing.Point(266, 163);
			this.comboBox_GIsClearGhost.Name = "comboBox_GIsClearGhost";
			this.comboBox_GIsClearGhost.Size = new System.Drawing.Size(87, 20);
			this.comboBox_GIsClearGhost.TabIndex = 23;
			// 
			// comboBox_RIsClearGhost
			// 
			this.comboBox_RIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_RIsClearGhost.FormattingEnabled = true;
			this.comboBox_RIsClearGhost.Location = new System.Drawing.Point(135, 163);
			this.comboBox_RIsClearGhost.Name = "comboBox_RIsClearGhost";
			this.comboBox_RIsClearGhost.Size = new System.Drawing.Size(87, 20);
			this.comboBox_RIsClearGhost.TabIndex = 22;
			// 
			// UC_MY9366Extend
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.comboBox_BIsClearGhost);
			this.Controls.Add(this.comboBox_GIsClearGhost);
			this.Controls.Add(this.comboBox_RIsClearGhost);
			this.Controls.Add(this.comboBox_BCurrentCompensation);
			this.Controls.Add(this.comboBox_GCurrentCompensation);
			this.Controls.Add(this.comboBox_RCurrentCompensation);
			this.Controls.Add(this.label_IsClearGhost);
			this.Controls.Add(this.label_CurrentCompensation);
			this.Controls.Add(this.comboBox_BLowGrayValue);
			this.Controls.Add(this.comboBox_GLowGrayValue);
			this.Controls.Add(this.comboBox_RLowGrayValue);
			this.Controls.Add(this.label_LowGraySet);
			this.Controls.Add(this.comboBox_BSmallAdjust);
			this.Controls.Add(this.comboBox_GSmallAdjust);
			this.Controls.Add(this.comboBox_RSmallAdjust);
			this.Controls.Add(this.label_SmallAdjust);
			this.Controls.Add(this.comboBox_BFirstScan);
			this.Controls.Add(this.comboBox_GFirstScan);
			this.Controls.Add(this.comboBox_RFirstScan);
			this.Controls.Add(this.label_blueChip);
			this.Controls.Add(this.label_greenChip);
			this.Controls.Add(this.label_redChip);
			this.Controls.Add(this.label_FirstScanComp);
			this.Name = "UC_MY9366Extend";
			this.Size = new System.Drawing.Size(566, 252);
			this.Load += new System.EventHandler(this.UC_MY9366Extend_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private System.Windows.Forms.Label label_FirstScanComp;
		private System.Windows.Forms.Label label_blueChip;
		private System.Windows.Forms.Label label_greenChip;
		private System.Windows.Forms.Label label_redChip;
		private Nova.Control.ComboBoxWithTooltip comboBox_RFirstScan;
		private Nova.Control.ComboBoxWithTooltip comboBox_GFirstScan;
		private Nova.Control.ComboBoxWithTooltip comboBox_BFirstScan;
		private Nova.Control.ComboBoxWithTooltip comboBox_BSmallAdjust;
		private Nova.Control.ComboBoxWithTooltip comboBox_GSmallAdjust;
		private Nova.Control.ComboBoxWithTooltip comboBox_RSmallAdjust;
		private System.Windows.Forms.Label label_SmallAdjust;
		private Nova.Control.ComboBoxWithTooltip comboBox_BLowGrayValue;
		private Nova.Control.ComboBoxWithTooltip comboBox_GLowGrayValue;
		private Nova.Control.ComboBoxWithTooltip comboBox_RLowGrayValue;
		private System.Windows.Forms.Label label_LowGraySet;
		private System.Windows.Forms.Label label_CurrentCompensation;
		private System.Windows.Forms.Label label_IsClearGhost;
		private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentCompensation;
		private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentCompensation;
		private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentCompensation;
		private Nova.Control.ComboBoxWithTooltip comboBox_BIsClearGhost;
		private Nova.Control.ComboBoxWithTooltip comboBox_GIsClearGhost;
		private Nova.Control.ComboBoxWithTooltip comboBox_RIsClearGhost;

	}
}
