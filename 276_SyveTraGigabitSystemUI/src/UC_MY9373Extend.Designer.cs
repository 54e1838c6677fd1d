namespace SyveTra.GigabitSystem.UI
{
    partial class UC_MY9373Extend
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_BIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RIsClearGhost = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_BCurrentCompensationT = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCurrentCompensationT = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCurrentCompensationT = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentCompensationthree = new System.Windows.Forms.Label();
            this.comboBox_BLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RLowGrayValue = new Nova.Control.ComboBoxWithTooltip();
            this.label_LowGraySet = new System.Windows.Forms.Label();
            this.comboBox_BFirstScan = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GFirstScan = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RFirstScan = new Nova.Control.ComboBoxWithTooltip();
            this.label_blueChip = new System.Windows.Forms.Label();
            this.label_greenChip = new System.Windows.Forms.Label();
            this.label_redChip = new System.Windows.Forms.Label();
            this.label_FirstScanComp = new System.Windows.Forms.Label();
            this.label_UnderEliminateGhosting = new System.Windows.Forms.Label();
            this.comboBox_BCurrentCompensationS = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCurrentCompensationS = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCurrentCompensationS = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentCompensationTwo = new System.Windows.Forms.Label();
            this.comboBox_BCurrentCompensationF = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCurrentCompensationF = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCurrentCompensationF = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentCompensationOne = new System.Windows.Forms.Label();
            this.checkBox_SetConfig = new System.Windows.Forms.CheckBox();
            this.groupBox_Gain = new System.Windows.Forms.GroupBox();
            this.checkBox_GainSynchronous = new System.Windows.Forms.CheckBox();
            this.crystalButton_DefaultCurrent = new Nova.Control.CrystalButton();
            this.label_BGainUnit = new System.Windows.Forms.Label();
            this.label_GGainUnit = new System.Windows.Forms.Label();
            this.label_RGainUnit = new System.Windows.Forms.Label();
            this.floatNumberTextbox_BlueGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_GreenGain = new Nova.Control.FloatNumberTextbox();
            this.floatNumberTextbox_RedGain = new Nova.Control.FloatNumberTextbox();
            this.label_BGain = new System.Windows.Forms.Label();
            this.label_GGain = new System.Windows.Forms.Label();
            this.label_RGain = new System.Windows.Forms.Label();
            this.hScrollBar_BGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_GGain = new System.Windows.Forms.HScrollBar();
            this.hScrollBar_RGain = new System.Windows.Forms.HScrollBar();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.checkBox_GclkMutirate = new System.Windows.Forms.CheckBox();
            this.cmb_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayDepth = new System.Windows.Forms.Label();
            this.crystalButton_SetTime = new Nova.Control.CrystalButton();
            this.comboBox_BCurrentCompensationFo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_GCurrentCompensationFo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RCurrentCompensationFo = new Nova.Control.ComboBoxWithTooltip();
            this.label_CurrentCompensationFour = new System.Windows.Forms.Label();
            this.groupBox_Gain.SuspendLayout();
            this.SuspendLayout();
            // 
            // comboBox_BIsClearGhost
            // 
            this.comboBox_BIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BIsClearGhost.FormattingEnabled = true;
            this.comboBox_BIsClearGhost.Location = new System.Drawing.Point(510, 131);
            this.comboBox_BIsClearGhost.Name = "comboBox_BIsClearGhost";
            this.comboBox_BIsClearGhost.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BIsClearGhost.TabIndex = 47;
            // 
            // comboBox_GIsClearGhost
            // 
            this.comboBox_GIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GIsClearGhost.FormattingEnabled = true;
            this.comboBox_GIsClearGhost.Location = new System.Drawing.Point(342, 131);
            this.comboBox_GIsClearGhost.Name = "comboBox_GIsClearGhost";
            this.comboBox_GIsClearGhost.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GIsClearGhost.TabIndex = 46;
            // 
            // comboBox_RIsClearGhost
            // 
            this.comboBox_RIsClearGhost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RIsClearGhost.FormattingEnabled = true;
            this.comboBox_RIsClearGhost.Location = new System.Drawing.Point(177, 131);
            this.comboBox_RIsClearGhost.Name = "comboBox_RIsClearGhost";
            this.comboBox_RIsClearGhost.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RIsClearGhost.TabIndex = 45;
            // 
            // comboBox_BCurrentCompensationT
            // 
            this.comboBox_BCurrentCompensationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentCompensationT.FormattingEnabled = true;
            this.comboBox_BCurrentCompensationT.Location = new System.Drawing.Point(510, 209);
            this.comboBox_BCurrentCompensationT.Name = "comboBox_BCurrentCompensationT";
            this.comboBox_BCurrentCompensationT.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BCurrentCompensationT.TabIndex = 44;
            // 
            // comboBox_GCurrentCompensationT
            // 
            this.comboBox_GCurrentCompensationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentCompensationT.FormattingEnabled = true;
            this.comboBox_GCurrentCompensationT.Location = new System.Drawing.Point(342, 209);
            this.comboBox_GCurrentCompensationT.Name = "comboBox_GCurrentCompensationT";
            this.comboBox_GCurrentCompensationT.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GCurrentCompensationT.TabIndex = 43;
            // 
            // comboBox_RCurrentCompensationT
            // 
            this.comboBox_RCurrentCompensationT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentCompensationT.FormattingEnabled = true;
            this.comboBox_RCurrentCompensationT.Location = new System.Drawing.Point(177, 209);
            this.comboBox_RCurrentCompensationT.Name = "comboBox_RCurrentCompensationT";
            this.comboBox_RCurrentCompensationT.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RCurrentCompensationT.TabIndex = 42;
            // 
            // label_CurrentCompensationthree
            // 
            this.label_CurrentCompensationthree.AutoEllipsis = true;
            this.label_CurrentCompensationthree.Location = new System.Drawing.Point(16, 205);
            this.label_CurrentCompensationthree.Name = "label_CurrentCompensationthree";
            this.label_CurrentCompensationthree.Size = new System.Drawing.Size(114, 23);
            this.label_CurrentCompensationthree.TabIndex = 40;
            this.label_CurrentCompensationthree.Text = "电流设定3:";
            // 
            // comboBox_BLowGrayValue
            // 
            this.comboBox_BLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BLowGrayValue.FormattingEnabled = true;
            this.comboBox_BLowGrayValue.Location = new System.Drawing.Point(510, 56);
            this.comboBox_BLowGrayValue.Name = "comboBox_BLowGrayValue";
            this.comboBox_BLowGrayValue.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BLowGrayValue.TabIndex = 39;
            // 
            // comboBox_GLowGrayValue
            // 
            this.comboBox_GLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GLowGrayValue.FormattingEnabled = true;
            this.comboBox_GLowGrayValue.Location = new System.Drawing.Point(342, 56);
            this.comboBox_GLowGrayValue.Name = "comboBox_GLowGrayValue";
            this.comboBox_GLowGrayValue.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GLowGrayValue.TabIndex = 38;
            // 
            // comboBox_RLowGrayValue
            // 
            this.comboBox_RLowGrayValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RLowGrayValue.FormattingEnabled = true;
            this.comboBox_RLowGrayValue.Location = new System.Drawing.Point(177, 56);
            this.comboBox_RLowGrayValue.Name = "comboBox_RLowGrayValue";
            this.comboBox_RLowGrayValue.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RLowGrayValue.TabIndex = 37;
            // 
            // label_LowGraySet
            // 
            this.label_LowGraySet.AutoEllipsis = true;
            this.label_LowGraySet.Location = new System.Drawing.Point(16, 53);
            this.label_LowGraySet.Name = "label_LowGraySet";
            this.label_LowGraySet.Size = new System.Drawing.Size(114, 23);
            this.label_LowGraySet.TabIndex = 36;
            this.label_LowGraySet.Text = "低灰补偿:";
            // 
            // comboBox_BFirstScan
            // 
            this.comboBox_BFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BFirstScan.FormattingEnabled = true;
            this.comboBox_BFirstScan.Location = new System.Drawing.Point(510, 93);
            this.comboBox_BFirstScan.Name = "comboBox_BFirstScan";
            this.comboBox_BFirstScan.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BFirstScan.TabIndex = 31;
            // 
            // comboBox_GFirstScan
            // 
            this.comboBox_GFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GFirstScan.FormattingEnabled = true;
            this.comboBox_GFirstScan.Location = new System.Drawing.Point(342, 93);
            this.comboBox_GFirstScan.Name = "comboBox_GFirstScan";
            this.comboBox_GFirstScan.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GFirstScan.TabIndex = 30;
            // 
            // comboBox_RFirstScan
            // 
            this.comboBox_RFirstScan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RFirstScan.FormattingEnabled = true;
            this.comboBox_RFirstScan.Location = new System.Drawing.Point(177, 93);
            this.comboBox_RFirstScan.Name = "comboBox_RFirstScan";
            this.comboBox_RFirstScan.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RFirstScan.TabIndex = 29;
            // 
            // label_blueChip
            // 
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.Location = new System.Drawing.Point(511, 13);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(120, 20);
            this.label_blueChip.TabIndex = 28;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_greenChip
            // 
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.Location = new System.Drawing.Point(344, 13);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(125, 20);
            this.label_greenChip.TabIndex = 27;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_redChip
            // 
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.Location = new System.Drawing.Point(175, 13);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(122, 20);
            this.label_redChip.TabIndex = 26;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_FirstScanComp
            // 
            this.label_FirstScanComp.AutoEllipsis = true;
            this.label_FirstScanComp.Location = new System.Drawing.Point(16, 90);
            this.label_FirstScanComp.Name = "label_FirstScanComp";
            this.label_FirstScanComp.Size = new System.Drawing.Size(114, 23);
            this.label_FirstScanComp.TabIndex = 25;
            this.label_FirstScanComp.Text = "第一扫补偿:";
            // 
            // label_UnderEliminateGhosting
            // 
            this.label_UnderEliminateGhosting.AutoEllipsis = true;
            this.label_UnderEliminateGhosting.Location = new System.Drawing.Point(16, 126);
            this.label_UnderEliminateGhosting.Name = "label_UnderEliminateGhosting";
            this.label_UnderEliminateGhosting.Size = new System.Drawing.Size(114, 23);
            this.label_UnderEliminateGhosting.TabIndex = 55;
            this.label_UnderEliminateGhosting.Text = "下鬼影消除等级：";
            // 
            // comboBox_BCurrentCompensationS
            // 
            this.comboBox_BCurrentCompensationS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentCompensationS.FormattingEnabled = true;
            this.comboBox_BCurrentCompensationS.Location = new System.Drawing.Point(510, 244);
            this.comboBox_BCurrentCompensationS.Name = "comboBox_BCurrentCompensationS";
            this.comboBox_BCurrentCompensationS.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BCurrentCompensationS.TabIndex = 59;
            // 
            // comboBox_GCurrentCompensationS
            // 
            this.comboBox_GCurrentCompensationS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentCompensationS.FormattingEnabled = true;
            this.comboBox_GCurrentCompensationS.Location = new System.Drawing.Point(342, 244);
            this.comboBox_GCurrentCompensationS.Name = "comboBox_GCurrentCompensationS";
            this.comboBox_GCurrentCompensationS.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GCurrentCompensationS.TabIndex = 58;
            // 
            // comboBox_RCurrentCompensationS
            // 
            this.comboBox_RCurrentCompensationS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentCompensationS.FormattingEnabled = true;
            this.comboBox_RCurrentCompensationS.Location = new System.Drawing.Point(177, 244);
            this.comboBox_RCurrentCompensationS.Name = "comboBox_RCurrentCompensationS";
            this.comboBox_RCurrentCompensationS.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RCurrentCompensationS.TabIndex = 57;
            // 
            // label_CurrentCompensationTwo
            // 
            this.label_CurrentCompensationTwo.AutoEllipsis = true;
            this.label_CurrentCompensationTwo.Location = new System.Drawing.Point(16, 240);
            this.label_CurrentCompensationTwo.Name = "label_CurrentCompensationTwo";
            this.label_CurrentCompensationTwo.Size = new System.Drawing.Size(114, 23);
            this.label_CurrentCompensationTwo.TabIndex = 56;
            this.label_CurrentCompensationTwo.Text = "电流设定2:";
            // 
            // comboBox_BCurrentCompensationF
            // 
            this.comboBox_BCurrentCompensationF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentCompensationF.FormattingEnabled = true;
            this.comboBox_BCurrentCompensationF.Location = new System.Drawing.Point(510, 285);
            this.comboBox_BCurrentCompensationF.Name = "comboBox_BCurrentCompensationF";
            this.comboBox_BCurrentCompensationF.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BCurrentCompensationF.TabIndex = 63;
            // 
            // comboBox_GCurrentCompensationF
            // 
            this.comboBox_GCurrentCompensationF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentCompensationF.FormattingEnabled = true;
            this.comboBox_GCurrentCompensationF.Location = new System.Drawing.Point(342, 285);
            this.comboBox_GCurrentCompensationF.Name = "comboBox_GCurrentCompensationF";
            this.comboBox_GCurrentCompensationF.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GCurrentCompensationF.TabIndex = 62;
            // 
            // comboBox_RCurrentCompensationF
            // 
            this.comboBox_RCurrentCompensationF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentCompensationF.FormattingEnabled = true;
            this.comboBox_RCurrentCompensationF.Location = new System.Drawing.Point(177, 285);
            this.comboBox_RCurrentCompensationF.Name = "comboBox_RCurrentCompensationF";
            this.comboBox_RCurrentCompensationF.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RCurrentCompensationF.TabIndex = 61;
            // 
            // label_CurrentCompensationOne
            // 
            this.label_CurrentCompensationOne.AutoEllipsis = true;
            this.label_CurrentCompensationOne.Location = new System.Drawing.Point(16, 281);
            this.label_CurrentCompensationOne.Name = "label_CurrentCompensationOne";
            this.label_CurrentCompensationOne.Size = new System.Drawing.Size(114, 23);
            this.label_CurrentCompensationOne.TabIndex = 60;
            this.label_CurrentCompensationOne.Text = "电流设定1:";
            // 
            // checkBox_SetConfig
            // 
            this.checkBox_SetConfig.AutoEllipsis = true;
            this.checkBox_SetConfig.Location = new System.Drawing.Point(6, 348);
            this.checkBox_SetConfig.Name = "checkBox_SetConfig";
            this.checkBox_SetConfig.Size = new System.Drawing.Size(190, 20);
            this.checkBox_SetConfig.TabIndex = 64;
            this.checkBox_SetConfig.Text = "启用十字架消除";
            this.checkBox_SetConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox_Gain
            // 
            this.groupBox_Gain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_Gain.Controls.Add(this.checkBox_GainSynchronous);
            this.groupBox_Gain.Controls.Add(this.crystalButton_DefaultCurrent);
            this.groupBox_Gain.Controls.Add(this.label_BGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_GGainUnit);
            this.groupBox_Gain.Controls.Add(this.label_RGainUnit);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_BlueGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_GreenGain);
            this.groupBox_Gain.Controls.Add(this.floatNumberTextbox_RedGain);
            this.groupBox_Gain.Controls.Add(this.label_BGain);
            this.groupBox_Gain.Controls.Add(this.label_GGain);
            this.groupBox_Gain.Controls.Add(this.label_RGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_BGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_GGain);
            this.groupBox_Gain.Controls.Add(this.hScrollBar_RGain);
            this.groupBox_Gain.ForeColor = System.Drawing.Color.Black;
            this.groupBox_Gain.Location = new System.Drawing.Point(6, 374);
            this.groupBox_Gain.Name = "groupBox_Gain";
            this.groupBox_Gain.Size = new System.Drawing.Size(773, 136);
            this.groupBox_Gain.TabIndex = 90;
            this.groupBox_Gain.TabStop = false;
            this.groupBox_Gain.Text = "电流增益";
            // 
            // checkBox_GainSynchronous
            // 
            this.checkBox_GainSynchronous.AutoEllipsis = true;
            this.checkBox_GainSynchronous.Location = new System.Drawing.Point(19, 107);
            this.checkBox_GainSynchronous.Name = "checkBox_GainSynchronous";
            this.checkBox_GainSynchronous.Size = new System.Drawing.Size(139, 20);
            this.checkBox_GainSynchronous.TabIndex = 36;
            this.checkBox_GainSynchronous.Text = "同步";
            this.checkBox_GainSynchronous.UseVisualStyleBackColor = true;
            this.checkBox_GainSynchronous.CheckedChanged += new System.EventHandler(this.checkBox_GainSynchronous_CheckedChanged);
            // 
            // crystalButton_DefaultCurrent
            // 
            this.crystalButton_DefaultCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_DefaultCurrent.AutoEllipsis = true;
            this.crystalButton_DefaultCurrent.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_DefaultCurrent.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_DefaultCurrent.ButtonCornorRadius = 3;
            this.crystalButton_DefaultCurrent.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_DefaultCurrent.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_DefaultCurrent.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_DefaultCurrent.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_DefaultCurrent.IsButtonFoucs = false;
            this.crystalButton_DefaultCurrent.Location = new System.Drawing.Point(679, 102);
            this.crystalButton_DefaultCurrent.Name = "crystalButton_DefaultCurrent";
            this.crystalButton_DefaultCurrent.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_DefaultCurrent.TabIndex = 37;
            this.crystalButton_DefaultCurrent.Text = "默认值";
            this.crystalButton_DefaultCurrent.Transparency = 50;
            this.crystalButton_DefaultCurrent.UseVisualStyleBackColor = false;
            this.crystalButton_DefaultCurrent.Click += new System.EventHandler(this.crystalButton_DefaultCurrent_Click);
            // 
            // label_BGainUnit
            // 
            this.label_BGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_BGainUnit.AutoSize = true;
            this.label_BGainUnit.Location = new System.Drawing.Point(753, 83);
            this.label_BGainUnit.Name = "label_BGainUnit";
            this.label_BGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_BGainUnit.TabIndex = 35;
            this.label_BGainUnit.Text = "%";
            // 
            // label_GGainUnit
            // 
            this.label_GGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_GGainUnit.AutoSize = true;
            this.label_GGainUnit.Location = new System.Drawing.Point(753, 55);
            this.label_GGainUnit.Name = "label_GGainUnit";
            this.label_GGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_GGainUnit.TabIndex = 35;
            this.label_GGainUnit.Text = "%";
            // 
            // label_RGainUnit
            // 
            this.label_RGainUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RGainUnit.AutoSize = true;
            this.label_RGainUnit.Location = new System.Drawing.Point(753, 23);
            this.label_RGainUnit.Name = "label_RGainUnit";
            this.label_RGainUnit.Size = new System.Drawing.Size(11, 12);
            this.label_RGainUnit.TabIndex = 35;
            this.label_RGainUnit.Text = "%";
            // 
            // floatNumberTextbox_BlueGain
            // 
            this.floatNumberTextbox_BlueGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_BlueGain.Location = new System.Drawing.Point(703, 78);
            this.floatNumberTextbox_BlueGain.Name = "floatNumberTextbox_BlueGain";
            this.floatNumberTextbox_BlueGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_BlueGain.TabIndex = 8;
            this.floatNumberTextbox_BlueGain.Text = "100";
            this.floatNumberTextbox_BlueGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_BlueGain_EnterKeyDownEvent);
            this.floatNumberTextbox_BlueGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_BlueGain_TextChanged);
            // 
            // floatNumberTextbox_GreenGain
            // 
            this.floatNumberTextbox_GreenGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_GreenGain.Location = new System.Drawing.Point(702, 49);
            this.floatNumberTextbox_GreenGain.Name = "floatNumberTextbox_GreenGain";
            this.floatNumberTextbox_GreenGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_GreenGain.TabIndex = 5;
            this.floatNumberTextbox_GreenGain.Text = "100";
            this.floatNumberTextbox_GreenGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_GreenGain_EnterKeyDownEvent);
            this.floatNumberTextbox_GreenGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_GreenGain_TextChanged);
            // 
            // floatNumberTextbox_RedGain
            // 
            this.floatNumberTextbox_RedGain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.floatNumberTextbox_RedGain.Location = new System.Drawing.Point(703, 21);
            this.floatNumberTextbox_RedGain.Name = "floatNumberTextbox_RedGain";
            this.floatNumberTextbox_RedGain.Size = new System.Drawing.Size(50, 21);
            this.floatNumberTextbox_RedGain.TabIndex = 2;
            this.floatNumberTextbox_RedGain.Text = "100";
            this.floatNumberTextbox_RedGain.EnterKeyDownEvent += new System.Windows.Forms.KeyEventHandler(this.floatNumberTextbox_RedGain_EnterKeyDownEvent);
            this.floatNumberTextbox_RedGain.TextChanged += new System.EventHandler(this.floatNumberTextbox_RedGain_TextChanged);
            // 
            // label_BGain
            // 
            this.label_BGain.BackColor = System.Drawing.Color.DodgerBlue;
            this.label_BGain.Location = new System.Drawing.Point(8, 75);
            this.label_BGain.Name = "label_BGain";
            this.label_BGain.Size = new System.Drawing.Size(29, 25);
            this.label_BGain.TabIndex = 11;
            this.label_BGain.Tag = "";
            this.label_BGain.Text = "B";
            this.label_BGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_GGain
            // 
            this.label_GGain.BackColor = System.Drawing.Color.LimeGreen;
            this.label_GGain.Location = new System.Drawing.Point(8, 47);
            this.label_GGain.Name = "label_GGain";
            this.label_GGain.Size = new System.Drawing.Size(29, 25);
            this.label_GGain.TabIndex = 10;
            this.label_GGain.Tag = "";
            this.label_GGain.Text = "G";
            this.label_GGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_RGain
            // 
            this.label_RGain.BackColor = System.Drawing.Color.Red;
            this.label_RGain.Location = new System.Drawing.Point(8, 17);
            this.label_RGain.Name = "label_RGain";
            this.label_RGain.Size = new System.Drawing.Size(29, 25);
            this.label_RGain.TabIndex = 9;
            this.label_RGain.Tag = "";
            this.label_RGain.Text = "R";
            this.label_RGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hScrollBar_BGain
            // 
            this.hScrollBar_BGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_BGain.LargeChange = 1;
            this.hScrollBar_BGain.Location = new System.Drawing.Point(40, 78);
            this.hScrollBar_BGain.Maximum = 255;
            this.hScrollBar_BGain.Name = "hScrollBar_BGain";
            this.hScrollBar_BGain.Size = new System.Drawing.Size(659, 20);
            this.hScrollBar_BGain.TabIndex = 7;
            this.hScrollBar_BGain.TabStop = true;
            this.hScrollBar_BGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_BGain_Scroll);
            // 
            // hScrollBar_GGain
            // 
            this.hScrollBar_GGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_GGain.LargeChange = 1;
            this.hScrollBar_GGain.Location = new System.Drawing.Point(40, 50);
            this.hScrollBar_GGain.Maximum = 255;
            this.hScrollBar_GGain.Name = "hScrollBar_GGain";
            this.hScrollBar_GGain.Size = new System.Drawing.Size(659, 20);
            this.hScrollBar_GGain.TabIndex = 4;
            this.hScrollBar_GGain.TabStop = true;
            this.hScrollBar_GGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_GGain_Scroll);
            // 
            // hScrollBar_RGain
            // 
            this.hScrollBar_RGain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar_RGain.LargeChange = 1;
            this.hScrollBar_RGain.Location = new System.Drawing.Point(40, 20);
            this.hScrollBar_RGain.Maximum = 255;
            this.hScrollBar_RGain.Name = "hScrollBar_RGain";
            this.hScrollBar_RGain.Size = new System.Drawing.Size(660, 20);
            this.hScrollBar_RGain.TabIndex = 1;
            this.hScrollBar_RGain.TabStop = true;
            this.hScrollBar_RGain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar_RGain_Scroll);
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(685, 527);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 92;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // checkBox_GclkMutirate
            // 
            this.checkBox_GclkMutirate.AutoEllipsis = true;
            this.checkBox_GclkMutirate.Location = new System.Drawing.Point(6, 317);
            this.checkBox_GclkMutirate.Name = "checkBox_GclkMutirate";
            this.checkBox_GclkMutirate.Size = new System.Drawing.Size(190, 20);
            this.checkBox_GclkMutirate.TabIndex = 95;
            this.checkBox_GclkMutirate.Text = "启用Gclk倍频";
            this.checkBox_GclkMutirate.UseVisualStyleBackColor = true;
            // 
            // cmb_GrayDepth
            // 
            this.cmb_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_GrayDepth.FormattingEnabled = true;
            this.cmb_GrayDepth.Location = new System.Drawing.Point(341, 317);
            this.cmb_GrayDepth.Name = "cmb_GrayDepth";
            this.cmb_GrayDepth.Size = new System.Drawing.Size(116, 20);
            this.cmb_GrayDepth.TabIndex = 97;
            // 
            // label_grayDepth
            // 
            this.label_grayDepth.AutoEllipsis = true;
            this.label_grayDepth.Location = new System.Drawing.Point(225, 320);
            this.label_grayDepth.Name = "label_grayDepth";
            this.label_grayDepth.Size = new System.Drawing.Size(107, 20);
            this.label_grayDepth.TabIndex = 96;
            this.label_grayDepth.Text = "灰阶选择：";
            // 
            // crystalButton_SetTime
            // 
            this.crystalButton_SetTime.AutoEllipsis = true;
            this.crystalButton_SetTime.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SetTime.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SetTime.ButtonCornorRadius = 5;
            this.crystalButton_SetTime.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SetTime.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SetTime.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SetTime.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SetTime.IsButtonFoucs = false;
            this.crystalButton_SetTime.Location = new System.Drawing.Point(642, 131);
            this.crystalButton_SetTime.Name = "crystalButton_SetTime";
            this.crystalButton_SetTime.Size = new System.Drawing.Size(138, 28);
            this.crystalButton_SetTime.TabIndex = 100;
            this.crystalButton_SetTime.Text = "下消影时间设置";
            this.crystalButton_SetTime.Transparency = 50;
            this.crystalButton_SetTime.UseVisualStyleBackColor = false;
            this.crystalButton_SetTime.Click += new System.EventHandler(this.crystalButton_SetTime_Click);
            // 
            // comboBox_BCurrentCompensationFo
            // 
            this.comboBox_BCurrentCompensationFo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_BCurrentCompensationFo.FormattingEnabled = true;
            this.comboBox_BCurrentCompensationFo.Location = new System.Drawing.Point(510, 167);
            this.comboBox_BCurrentCompensationFo.Name = "comboBox_BCurrentCompensationFo";
            this.comboBox_BCurrentCompensationFo.Size = new System.Drawing.Size(114, 20);
            this.comboBox_BCurrentCompensationFo.TabIndex = 104;
            // 
            // comboBox_GCurrentCompensationFo
            // 
            this.comboBox_GCurrentCompensationFo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GCurrentCompensationFo.FormattingEnabled = true;
            this.comboBox_GCurrentCompensationFo.Location = new System.Drawing.Point(342, 167);
            this.comboBox_GCurrentCompensationFo.Name = "comboBox_GCurrentCompensationFo";
            this.comboBox_GCurrentCompensationFo.Size = new System.Drawing.Size(119, 20);
            this.comboBox_GCurrentCompensationFo.TabIndex = 103;
            // 
            // comboBox_RCurrentCompensationFo
            // 
            this.comboBox_RCurrentCompensationFo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RCurrentCompensationFo.FormattingEnabled = true;
            this.comboBox_RCurrentCompensationFo.Location = new System.Drawing.Point(177, 167);
            this.comboBox_RCurrentCompensationFo.Name = "comboBox_RCurrentCompensationFo";
            this.comboBox_RCurrentCompensationFo.Size = new System.Drawing.Size(116, 20);
            this.comboBox_RCurrentCompensationFo.TabIndex = 102;
            // 
            // label_CurrentCompensationFour
            // 
            this.label_CurrentCompensationFour.AutoEllipsis = true;
            this.label_CurrentCompensationFour.Location = new System.Drawing.Point(16, 163);
            this.label_CurrentCompensationFour.Name = "label_CurrentCompensationFour";
            this.label_CurrentCompensationFour.Size = new System.Drawing.Size(114, 23);
            this.label_CurrentCompensationFour.TabIndex = 101;
            this.label_CurrentCompensationFour.Text = "电流设定4:";
            // 
            // UC_MY9373Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.comboBox_BCurrentCompensationFo);
            this.Controls.Add(this.comboBox_GCurrentCompensationFo);
            this.Controls.Add(this.comboBox_RCurrentCompensationFo);
            this.Controls.Add(this.label_CurrentCompensationFour);
            this.Controls.Add(this.crystalButton_SetTime);
            this.Controls.Add(this.cmb_GrayDepth);
            this.Controls.Add(this.label_grayDepth);
            this.Controls.Add(this.checkBox_GclkMutirate);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.groupBox_Gain);
            this.Controls.Add(this.checkBox_SetConfig);
            this.Controls.Add(this.comboBox_BCurrentCompensationF);
            this.Controls.Add(this.comboBox_GCurrentCompensationF);
            this.Controls.Add(this.comboBox_RCurrentCompensationF);
            this.Controls.Add(this.label_CurrentCompensationOne);
            this.Controls.Add(this.comboBox_BCurrentCompensationS);
            this.Controls.Add(this.comboBox_GCurrentCompensationS);
            this.Controls.Add(this.comboBox_RCurrentCompensationS);
            this.Controls.Add(this.label_CurrentCompensationTwo);
            this.Controls.Add(this.label_UnderEliminateGhosting);
            this.Controls.Add(this.comboBox_BIsClearGhost);
            this.Controls.Add(this.comboBox_GIsClearGhost);
            this.Controls.Add(this.comboBox_RIsClearGhost);
            this.Controls.Add(this.comboBox_BCurrentCompensationT);
            this.Controls.Add(this.comboBox_GCurrentCompensationT);
            this.Controls.Add(this.comboBox_RCurrentCompensationT);
            this.Controls.Add(this.label_CurrentCompensationthree);
            this.Controls.Add(this.comboBox_BLowGrayValue);
            this.Controls.Add(this.comboBox_GLowGrayValue);
            this.Controls.Add(this.comboBox_RLowGrayValue);
            this.Controls.Add(this.label_LowGraySet);
            this.Controls.Add(this.comboBox_BFirstScan);
            this.Controls.Add(this.comboBox_GFirstScan);
            this.Controls.Add(this.comboBox_RFirstScan);
            this.Controls.Add(this.label_blueChip);
            this.Controls.Add(this.label_greenChip);
            this.Controls.Add(this.label_redChip);
            this.Controls.Add(this.label_FirstScanComp);
            this.Name = "UC_MY9373Extend";
            this.Size = new System.Drawing.Size(799, 580);
            this.Load += new System.EventHandler(this.UC_MY9373Extend_Load);
            this.groupBox_Gain.ResumeLayout(false);
            this.groupBox_Gain.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Nova.Control.ComboBoxWithTooltip comboBox_BIsClearGhost;
        private Nova.Control.ComboBoxWithTooltip comboBox_GIsClearGhost;
        private Nova.Control.ComboBoxWithTooltip comboBox_RIsClearGhost;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentCompensationT;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentCompensationT;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentCompensationT;
        private System.Windows.Forms.Label label_CurrentCompensationthree;
        private Nova.Control.ComboBoxWithTooltip comboBox_BLowGrayValue;
        private Nova.Control.ComboBoxWithTooltip comboBox_GLowGrayValue;
        private Nova.Control.ComboBoxWithTooltip comboBox_RLowGrayValue;
        private System.Windows.Forms.Label label_LowGraySet;
        private Nova.Control.ComboBoxWithTooltip comboBox_BFirstScan;
        private Nova.Control.ComboBoxWithTooltip comboBox_GFirstScan;
        private Nova.Control.ComboBoxWithTooltip comboBox_RFirstScan;
        private System.Windows.Forms.Label label_blueChip;
        private System.Windows.Forms.Label label_greenChip;
        private System.Windows.Forms.Label label_redChip;
        private System.Windows.Forms.Label label_FirstScanComp;
        private System.Windows.Forms.Label label_UnderEliminateGhosting;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentCompensationS;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentCompensationS;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentCompensationS;
        private System.Windows.Forms.Label label_CurrentCompensationTwo;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentCompensationF;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentCompensationF;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentCompensationF;
        private System.Windows.Forms.Label label_CurrentCompensationOne;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private Nova.Control.CrystalButton crystalButton_DefaultCurrent;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private Nova.Control.CrystalButton crystalButton_SewndData;
        private System.Windows.Forms.CheckBox checkBox_GclkMutirate;
        private Nova.Control.ComboBoxWithTooltip cmb_GrayDepth;
        private System.Windows.Forms.Label label_grayDepth;
        private Nova.Control.CrystalButton crystalButton_SetTime;
        private Nova.Control.ComboBoxWithTooltip comboBox_BCurrentCompensationFo;
        private Nova.Control.ComboBoxWithTooltip comboBox_GCurrentCompensationFo;
        private Nova.Control.ComboBoxWithTooltip comboBox_RCurrentCompensationFo;
        private System.Windows.Forms.Label label_CurrentCompensationFour;
    }
}
