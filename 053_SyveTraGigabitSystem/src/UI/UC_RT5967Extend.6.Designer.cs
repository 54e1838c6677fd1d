namespace SyveTra.GigabitSystem.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Nova.Control;

    public partial class UC_RT5967Extend
    {
        private void InitializeComponentPart7()
        {
            this.checkBox_OpenCurrentHalvedG.TabIndex = 700;
            this.checkBox_OpenCurrentHalvedG.Text = "开启";
            this.checkBox_OpenCurrentHalvedG.UseVisualStyleBackColor = true;
            //
            // checkBox_OpenCurrentHalvedR
            //
            this.checkBox_OpenCurrentHalvedR.AutoEllipsis = true;
            this.checkBox_OpenCurrentHalvedR.Location = new System.Drawing.Point(163, 56);
            this.checkBox_OpenCurrentHalvedR.Name = "checkBox_OpenCurrentHalvedR";
            this.checkBox_OpenCurrentHalvedR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_OpenCurrentHalvedR.TabIndex = 699;
            this.checkBox_OpenCurrentHalvedR.Text = "开启";
            this.checkBox_OpenCurrentHalvedR.UseVisualStyleBackColor = true;
            //
            // label_CurrentHalved
            //
            this.label_CurrentHalved.AutoEllipsis = true;
            this.label_CurrentHalved.Location = new System.Drawing.Point(17, 58);
            this.label_CurrentHalved.Name = "label_CurrentHalved";
            this.label_CurrentHalved.Size = new System.Drawing.Size(119, 20);
            this.label_CurrentHalved.TabIndex = 698;
            this.label_CurrentHalved.Text = "电流减半";
            //
            // checkBox_DAIOrDAOPathSwitch
            //
            this.checkBox_DAIOrDAOPathSwitch.AutoEllipsis = true;
            this.checkBox_DAIOrDAOPathSwitch.Location = new System.Drawing.Point(163, 32);
            this.checkBox_DAIOrDAOPathSwitch.Name = "checkBox_DAIOrDAOPathSwitch";
            this.checkBox_DAIOrDAOPathSwitch.Size = new System.Drawing.Size(63, 20);
            this.checkBox_DAIOrDAOPathSwitch.TabIndex = 697;
            this.checkBox_DAIOrDAOPathSwitch.UseVisualStyleBackColor = true;
            //
            // label_DAIOrDAOPathSwitch
            //
            this.label_DAIOrDAOPathSwitch.AutoEllipsis = true;
            this.label_DAIOrDAOPathSwitch.Location = new System.Drawing.Point(17, 35);
            this.label_DAIOrDAOPathSwitch.Name = "label_DAIOrDAOPathSwitch";
            this.label_DAIOrDAOPathSwitch.Size = new System.Drawing.Size(119, 20);
            this.label_DAIOrDAOPathSwitch.TabIndex = 696;
            this.label_DAIOrDAOPathSwitch.Text = "DAI/DAO";
            //
            // checkBox_BlackScreenPowerSaving
            //
            this.checkBox_BlackScreenPowerSaving.AutoEllipsis = true;
            this.checkBox_BlackScreenPowerSaving.Location = new System.Drawing.Point(167, 4236);
            this.checkBox_BlackScreenPowerSaving.Name = "checkBox_BlackScreenPowerSaving";
            this.checkBox_BlackScreenPowerSaving.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlackScreenPowerSaving.TabIndex = 273;
            this.checkBox_BlackScreenPowerSaving.UseVisualStyleBackColor = true;
            //
            // numericUpDown_DynamicPowerSavingTimeB
            //
            this.numericUpDown_DynamicPowerSavingTimeB.Location = new System.Drawing.Point(491, 4298);
            this.numericUpDown_DynamicPowerSavingTimeB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DynamicPowerSavingTimeB.Name = "numericUpDown_DynamicPowerSavingTimeB";
            this.numericUpDown_DynamicPowerSavingTimeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DynamicPowerSavingTimeB.TabIndex = 272;
            //
            // numericUpDown_DynamicPowerSavingTimeG
            //
            this.numericUpDown_DynamicPowerSavingTimeG.Location = new System.Drawing.Point(333, 4298);
            this.numericUpDown_DynamicPowerSavingTimeG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DynamicPowerSavingTimeG.Name = "numericUpDown_DynamicPowerSavingTimeG";
            this.numericUpDown_DynamicPowerSavingTimeG.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_DynamicPowerSavingTimeG.TabIndex = 271;
            //
            // numericUpDown_DynamicPowerSavingTimeR
            //
            this.numericUpDown_DynamicPowerSavingTimeR.Location = new System.Drawing.Point(167, 4298);
            this.numericUpDown_DynamicPowerSavingTimeR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DynamicPowerSavingTimeR.Name = "numericUpDown_DynamicPowerSavingTimeR";
            this.numericUpDown_DynamicPowerSavingTimeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_DynamicPowerSavingTimeR.TabIndex = 270;
            //
            // numericUpDown_GreyingHighBrush
            //
            this.numericUpDown_GreyingHighBrush.Location = new System.Drawing.Point(168, 3897);
            this.numericUpDown_GreyingHighBrush.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_GreyingHighBrush.Name = "numericUpDown_GreyingHighBrush";
            this.numericUpDown_GreyingHighBrush.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_GreyingHighBrush.TabIndex = 266;
            //
            // numericUpDown_CompensationGradeB
            //
            this.numericUpDown_CompensationGradeB.Location = new System.Drawing.Point(492, 3615);
            this.numericUpDown_CompensationGradeB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CompensationGradeB.Name = "numericUpDown_CompensationGradeB";
            this.numericUpDown_CompensationGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeB.TabIndex = 263;
            //
            // numericUpDown_CompensationGradeG
            //
            this.numericUpDown_CompensationGradeG.Location = new System.Drawing.Point(333, 3615);
            this.numericUpDown_CompensationGradeG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CompensationGradeG.Name = "numericUpDown_CompensationGradeG";
            this.numericUpDown_CompensationGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeG.TabIndex = 262;
            //
            // numericUpDown_CompensationGradeR
            //
            this.numericUpDown_CompensationGradeR.Location = new System.Drawing.Point(168, 3615);
            this.numericUpDown_CompensationGradeR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_CompensationGradeR.Name = "numericUpDown_CompensationGradeR";
            this.numericUpDown_CompensationGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_CompensationGradeR.TabIndex = 261;
            //
            // numericUpDown_HighBrushCompensationForDustingB
            //
            this.numericUpDown_HighBrushCompensationForDustingB.Location = new System.Drawing.Point(491, 4171);
            this.numericUpDown_HighBrushCompensationForDustingB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HighBrushCompensationForDustingB.Name = "numericUpDown_HighBrushCompensationForDustingB";
            this.numericUpDown_HighBrushCompensationForDustingB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushCompensationForDustingB.TabIndex = 260;
            //
            // numericUpDown_HighBrushCompensationForDustingG
            //
            this.numericUpDown_HighBrushCompensationForDustingG.Location = new System.Drawing.Point(332, 4171);
            this.numericUpDown_HighBrushCompensationForDustingG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HighBrushCompensationForDustingG.Name = "numericUpDown_HighBrushCompensationForDustingG";
            this.numericUpDown_HighBrushCompensationForDustingG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushCompensationForDustingG.TabIndex = 259;
            //
            // numericUpDown_HighBrushCompensationForDustingR
            //
            this.numericUpDown_HighBrushCompensationForDustingR.Location = new System.Drawing.Point(167, 4171);
            this.numericUpDown_HighBrushCompensationForDustingR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HighBrushCompensationForDustingR.Name = "numericUpDown_HighBrushCompensationForDustingR";
            this.numericUpDown_HighBrushCompensationForDustingR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushCompensationForDustingR.TabIndex = 258;
            //
            // checkBox_BlankEnhanceB
            //
            this.checkBox_BlankEnhanceB.AutoEllipsis = true;
            this.checkBox_BlankEnhanceB.Location = new System.Drawing.Point(487, 452);
            this.checkBox_BlankEnhanceB.Name = "checkBox_BlankEnhanceB";
            this.checkBox_BlankEnhanceB.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceB.TabIndex = 239;
            this.checkBox_BlankEnhanceB.UseVisualStyleBackColor = true;
            //
            // checkBox_BlankEnhanceG
            //
            this.checkBox_BlankEnhanceG.AutoEllipsis = true;
            this.checkBox_BlankEnhanceG.Location = new System.Drawing.Point(328, 452);
            this.checkBox_BlankEnhanceG.Name = "checkBox_BlankEnhanceG";
            this.checkBox_BlankEnhanceG.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceG.TabIndex = 238;
            this.checkBox_BlankEnhanceG.UseVisualStyleBackColor = true;
            //
            // numericUpDown_EnergySavingBlankingGradeB
            //
            this.numericUpDown_EnergySavingBlankingGradeB.Location = new System.Drawing.Point(487, 484);
            this.numericUpDown_EnergySavingBlankingGradeB.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EnergySavingBlankingGradeB.Name = "numericUpDown_EnergySavingBlankingGradeB";
            this.numericUpDown_EnergySavingBlankingGradeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySavingBlankingGradeB.TabIndex = 237;
            this.numericUpDown_EnergySavingBlankingGradeB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            //
            // numericUpDown_EnergySavingBlankingGradeG
            //
            this.numericUpDown_EnergySavingBlankingGradeG.Location = new System.Drawing.Point(328, 484);
            this.numericUpDown_EnergySavingBlankingGradeG.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EnergySavingBlankingGradeG.Name = "numericUpDown_EnergySavingBlankingGradeG";
            this.numericUpDown_EnergySavingBlankingGradeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySavingBlankingGradeG.TabIndex = 236;
            this.numericUpDown_EnergySavingBlankingGradeG.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            //
            // numericUpDown_EnergySavingBlankingGradeR
            //
            this.numericUpDown_EnergySavingBlankingGradeR.Location = new System.Drawing.Point(163, 484);
            this.numericUpDown_EnergySavingBlankingGradeR.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_EnergySavingBlankingGradeR.Name = "numericUpDown_EnergySavingBlankingGradeR";
            this.numericUpDown_EnergySavingBlankingGradeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_EnergySavingBlankingGradeR.TabIndex = 235;
            this.numericUpDown_EnergySavingBlankingGradeR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            //
            // checkBox_BlankEnhanceR
            //
            this.checkBox_BlankEnhanceR.AutoEllipsis = true;
            this.checkBox_BlankEnhanceR.Location = new System.Drawing.Point(163, 452);
            this.checkBox_BlankEnhanceR.Name = "checkBox_BlankEnhanceR";
            this.checkBox_BlankEnhanceR.Size = new System.Drawing.Size(63, 20);
            this.checkBox_BlankEnhanceR.TabIndex = 234;
            this.checkBox_BlankEnhanceR.UseVisualStyleBackColor = true;
            //
            // label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit
            //
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.AutoEllipsis = true;
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Location = new System.Drawing.Point(21, 4337);
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Name = "label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit";
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Size = new System.Drawing.Size(163, 20);
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.TabIndex = 232;
            this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Text = "LED坏点侦测模式(开路/短路)";
            //
            // label_DynamicPowerSavingTime
            //
            this.label_DynamicPowerSavingTime.AutoEllipsis = true;
            this.label_DynamicPowerSavingTime.Location = new System.Drawing.Point(21, 4301);
            this.label_DynamicPowerSavingTime.Name = "label_DynamicPowerSavingTime";
            this.label_DynamicPowerSavingTime.Size = new System.Drawing.Size(119, 20);
            this.label_DynamicPowerSavingTime.TabIndex = 230;
            this.label_DynamicPowerSavingTime.Text = "动态省电时间";
            //
            // label_BlackScreenPowerSaving
            //
            this.label_BlackScreenPowerSaving.AutoEllipsis = true;
            this.label_BlackScreenPowerSaving.Location = new System.Drawing.Point(21, 4239);
            this.label_BlackScreenPowerSaving.Name = "label_BlackScreenPowerSaving";
            this.label_BlackScreenPowerSaving.Size = new System.Drawing.Size(119, 20);
            this.label_BlackScreenPowerSaving.TabIndex = 229;
            this.label_BlackScreenPowerSaving.Text = "黑画面节能";
            //
            // label_GreyingHighBrush
            //
            this.label_GreyingHighBrush.AutoEllipsis = true;
            this.label_GreyingHighBrush.Location = new System.Drawing.Point(22, 3900);
            this.label_GreyingHighBrush.Name = "label_GreyingHighBrush";
            this.label_GreyingHighBrush.Size = new System.Drawing.Size(119, 20);
            this.label_GreyingHighBrush.TabIndex = 227;
            this.label_GreyingHighBrush.Text = "起灰高刷模式";
            //
            // label_compensationLoevel
            //
            this.label_compensationLoevel.AutoEllipsis = true;
            this.label_compensationLoevel.Location = new System.Drawing.Point(22, 3617);
            this.label_compensationLoevel.Name = "label_compensationLoevel";
            this.label_compensationLoevel.Size = new System.Drawing.Size(119, 20);
            this.label_compensationLoevel.TabIndex = 224;
            this.label_compensationLoevel.Text = "补偿等级";
            //
            // label_HighBrushCompensationForDusting
            //
            this.label_HighBrushCompensationForDusting.AutoEllipsis = true;
            this.label_HighBrushCompensationForDusting.Location = new System.Drawing.Point(21, 4173);
            this.label_HighBrushCompensationForDusting.Name = "label_HighBrushCompensationForDusting";
            this.label_HighBrushCompensationForDusting.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushCompensationForDusting.TabIndex = 223;
            this.label_HighBrushCompensationForDusting.Text = "起灰高刷补偿";
            //
            // label_ShadowEhancedModeEn
            //
            this.label_ShadowEhancedModeEn.AutoEllipsis = true;
            this.label_ShadowEhancedModeEn.Location = new System.Drawing.Point(17, 451);
            this.label_ShadowEhancedModeEn.Name = "label_ShadowEhancedModeEn";
            this.label_ShadowEhancedModeEn.Size = new System.Drawing.Size(119, 20);
            this.label_ShadowEhancedModeEn.TabIndex = 216;
            this.label_ShadowEhancedModeEn.Text = "消影增强";
            //
            // label_EnergySavingShadowEliminationLevel
            //
            this.label_EnergySavingShadowEliminationLevel.AutoEllipsis = true;
            this.label_EnergySavingShadowEliminationLevel.Location = new System.Drawing.Point(17, 484);
            this.label_EnergySavingShadowEliminationLevel.Name = "label_EnergySavingShadowEliminationLevel";
            this.label_EnergySavingShadowEliminationLevel.Size = new System.Drawing.Size(119, 20);
            this.label_EnergySavingShadowEliminationLevel.TabIndex = 215;
            this.label_EnergySavingShadowEliminationLevel.Text = "节能消影等级";
            //
            // label_redChip
            //
            this.label_redChip.AutoEllipsis = true;
            this.label_redChip.BackColor = System.Drawing.Color.Red;
            this.label_redChip.Location = new System.Drawing.Point(163, 3);
            this.label_redChip.Name = "label_redChip";
            this.label_redChip.Size = new System.Drawing.Size(87, 20);
            this.label_redChip.TabIndex = 212;
            this.label_redChip.Text = "红芯片";
            this.label_redChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_greenChip
            //
            this.label_greenChip.AutoEllipsis = true;
            this.label_greenChip.BackColor = System.Drawing.Color.Lime;
            this.label_greenChip.Location = new System.Drawing.Point(326, 3);
            this.label_greenChip.Name = "label_greenChip";
            this.label_greenChip.Size = new System.Drawing.Size(87, 20);
            this.label_greenChip.TabIndex = 213;
            this.label_greenChip.Text = "绿芯片";
            this.label_greenChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // label_blueChip
            //
            this.label_blueChip.AutoEllipsis = true;
            this.label_blueChip.BackColor = System.Drawing.Color.Blue;
            this.label_blueChip.Location = new System.Drawing.Point(485, 3);
            this.label_blueChip.Name = "label_blueChip";
            this.label_blueChip.Size = new System.Drawing.Size(87, 20);
            this.label_blueChip.TabIndex = 214;
            this.label_blueChip.Text = "蓝芯片";
            this.label_blueChip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.crystalButton_SetConfig.Location = new System.Drawing.Point(333, 4334);
            this.crystalButton_SetConfig.Name = "crystalButton_SetConfig";
            this.crystalButton_SetConfig.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SetConfig.TabIndex = 61;
            this.crystalButton_SetConfig.Text = "去除坏点";
            this.crystalButton_SetConfig.Transparency = 50;
            this.crystalButton_SetConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SetConfig.Click += new System.EventHandler(this.crystalButton_SetConfig_Click);
            //
            // label_Prompt
            //
            this.label_Prompt.AutoEllipsis = true;
            this.label_Prompt.Location = new System.Drawing.Point(460, 4341);
            this.label_Prompt.Name = "label_Prompt";
            this.label_Prompt.Size = new System.Drawing.Size(132, 20);
            this.label_Prompt.TabIndex = 1;
            this.label_Prompt.Text = "去除坏点时,屏会闪烁!";
            this.label_Prompt.Visible = false;
            //
            // crystalButton_Advance
            //
            this.crystalButton_Advance.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_Advance.Location = new System.Drawing.Point(22, 618);
            this.crystalButton_Advance.Name = "crystalButton_Advance";
            this.crystalButton_Advance.Size = new System.Drawing.Size(112, 28);
            this.crystalButton_Advance.TabIndex = 203;
            this.crystalButton_Advance.Text = "高级模式";
            this.crystalButton_Advance.Transparency = 50;
            this.crystalButton_Advance.UseVisualStyleBackColor = false;
            this.crystalButton_Advance.TextChanged += new System.EventHandler(this.crystalButton_expert_TextChanged);
            this.crystalButton_Advance.Click += new System.EventHandler(this.crystalButton_expert_Click);
            //
            // crystalButton_DefalutValue
            //
            this.crystalButton_DefalutValue.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_DefalutValue.Location = new System.Drawing.Point(331, 619);
            this.crystalButton_DefalutValue.Name = "crystalButton_DefalutValue";
            this.crystalButton_DefalutValue.Size = new System.Drawing.Size(104, 28);
            this.crystalButton_DefalutValue.TabIndex = 205;
            this.crystalButton_DefalutValue.Text = "默认设置";
            this.crystalButton_DefalutValue.Transparency = 50;
            this.crystalButton_DefalutValue.UseVisualStyleBackColor = false;
            this.crystalButton_DefalutValue.Click += new System.EventHandler(this.crystalButton_DefalutValue_Click);
            //
            // crystalButton_SewndData
            //
            this.crystalButton_SewndData.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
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
            this.crystalButton_SewndData.Location = new System.Drawing.Point(468, 619);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(107, 28);
            this.crystalButton_SewndData.TabIndex = 204;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            //
            // crystalButton_SaveXMConfig
            //
            this.crystalButton_SaveXMConfig.AutoEllipsis = true;
            this.crystalButton_SaveXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SaveXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SaveXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_SaveXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SaveXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SaveXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SaveXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SaveXMConfig.IsButtonFoucs = false;
            this.crystalButton_SaveXMConfig.Location = new System.Drawing.Point(238, 619);
            this.crystalButton_SaveXMConfig.Name = "crystalButton_SaveXMConfig";
            this.crystalButton_SaveXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SaveXMConfig.TabIndex = 217;
            this.crystalButton_SaveXMConfig.Text = "保存XM配置";
            this.crystalButton_SaveXMConfig.Transparency = 50;
            this.crystalButton_SaveXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_SaveXMConfig.Visible = false;
            //
            // crystalButton_LoadXMConfig
            //
            this.crystalButton_LoadXMConfig.AutoEllipsis = true;
            this.crystalButton_LoadXMConfig.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_LoadXMConfig.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_LoadXMConfig.ButtonCornorRadius = 5;
            this.crystalButton_LoadXMConfig.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_LoadXMConfig.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_LoadXMConfig.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_LoadXMConfig.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_LoadXMConfig.IsButtonFoucs = false;
            this.crystalButton_LoadXMConfig.Location = new System.Drawing.Point(143, 619);
            this.crystalButton_LoadXMConfig.Name = "crystalButton_LoadXMConfig";
            this.crystalButton_LoadXMConfig.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_LoadXMConfig.TabIndex = 218;
            this.crystalButton_LoadXMConfig.Text = "加载XM配置";
            this.crystalButton_LoadXMConfig.Transparency = 50;
            this.crystalButton_LoadXMConfig.UseVisualStyleBackColor = false;
            this.crystalButton_LoadXMConfig.Visible = false;
            //
            // UC_RT5967Extend
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.crystalButton_SaveXMConfig);
            this.Controls.Add(this.crystalButton_LoadXMConfig);
            this.Controls.Add(this.panel_Expert);
            this.Controls.Add(this.crystalButton_Advance);
            this.Controls.Add(this.crystalButton_DefalutValue);
            this.Controls.Add(this.crystalButton_SewndData);
            this.Controls.Add(this.panel_Normal);
            this.Name = "UC_RT5967Extend";
            this.Size = new System.Drawing.Size(1343, 666);
            this.Load += new System.EventHandler(this.UC_RT5967Extend_Load);
            this.panel_Expert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (this.dataGridView_RegistorList)).EndInit();
            this.panel_Normal.ResumeLayout(false);
            this.panel_Normal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OffColourAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OffColourAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OffColourAdjustmentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSevenB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSevenG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSevenR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSixB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSixG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingSixR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFiveB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFiveG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFiveR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFourB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFourG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingFourR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingThreeB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingThreeG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingThreeR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingTwoB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingTwoG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingTwoR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingOneB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingOneG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighBrushUnitSettingOneR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowAshSetpointB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowAshSetpointG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowAshSetpointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighAshSetpointB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighAshSetpointG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighAshSetpointR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionCurrentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionCurrentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionCurrentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionLevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionLevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_OpenCircuitDetectionLevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_MiddleGreyBiasAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_MiddleGreyBiasAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_MiddleGreyBiasAdjustmentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowGreyBiasAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowGreyBiasAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_LowGreyBiasAdjustmentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighGreyBiasAdjustmentB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighGreyBiasAdjustmentG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_HighGreyBiasAdjustmentR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0DL_TB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0DL_TG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0DL_TR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1L_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1L_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1L_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_16L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_7D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_6D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_5D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_4D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_3D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_2D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_1D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0D_IntensityB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0D_IntensityG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_0D_IntensityR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_15L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_14L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_13L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_12L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_11L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_10L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_LevelB)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_LevelG)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_9L_LevelR)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.numericUpDown_8L_LevelB)).EndInit();
        }
    }
}
