using SyveTra.GigabitSystem.UI.NewChip;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.DataClass;

namespace SyveTra.GigabitSystem.UI
{
    partial class UC_RT5967Extend : UC_ChipExtendBase
    {
       
        private void InitializeComponentPart3()
        {   
            #region 加控件到显示区  

            this.panel_Normal.Controls.Add(this.numericUpDown_3D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_3D_LevelR);
            this.panel_Normal.Controls.Add(this.label_3D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_2D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_2D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_2D_LevelR);
            this.panel_Normal.Controls.Add(this.label_2D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_1D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_1D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_1D_LevelR);
            this.panel_Normal.Controls.Add(this.label_1D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_0D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_0D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_0D_LevelR);
            this.panel_Normal.Controls.Add(this.label_0D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_LevelR);
            this.panel_Normal.Controls.Add(this.label_D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_IntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_IntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_D_IntensityR);
            this.panel_Normal.Controls.Add(this.label_D_Intensity);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_LevelR);
            this.panel_Normal.Controls.Add(this.label_Predecoupled_L_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_IntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_IntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_L_IntensityR);
            this.panel_Normal.Controls.Add(this.label_Predecoupled_L_Intensity);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_LevelR);
            this.panel_Normal.Controls.Add(this.label_Predecoupled_D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_IntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_IntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_Predecoupled_D_IntensityR);
            this.panel_Normal.Controls.Add(this.label_Predecoupled_D_Intensity);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_LevelR);
            this.panel_Normal.Controls.Add(this.label_FirstLineLightOrDark_L_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_IntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_IntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_L_IntensityR);
            this.panel_Normal.Controls.Add(this.label_FirstLineLightOrDark_L_Intensity);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_LevelB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_LevelG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_LevelR);
            this.panel_Normal.Controls.Add(this.label_FirstLineLightOrDark_D_Level);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_IntensityB);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_IntensityG);
            this.panel_Normal.Controls.Add(this.numericUpDown_FirstLineLightOrDark_D_IntensityR);
            this.panel_Normal.Controls.Add(this.label_FirstLineLightOrDark_D_Intensity);
            this.panel_Normal.Controls.Add(this.checkBox_HighlightingAndShadingOfFirstLineB);
            this.panel_Normal.Controls.Add(this.checkBox_HighlightingAndShadingOfFirstLineG);
            this.panel_Normal.Controls.Add(this.checkBox_HighlightingAndShadingOfFirstLineR);
            this.panel_Normal.Controls.Add(this.label_HighlightingAndShadingOfFirstLine);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLLevelOfAblationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLLevelOfAblationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLLevelOfAblationR);
            this.panel_Normal.Controls.Add(this.label_GeneralLLevelOfAblation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLIntensityOfAblationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLIntensityOfAblationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralLIntensityOfAblationR);
            this.panel_Normal.Controls.Add(this.label_GeneralLIntensityOfAblation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDLevelOfAblationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDLevelOfAblationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDLevelOfAblationR);
            this.panel_Normal.Controls.Add(this.label_GeneralDLevelOfAblation);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDIntensityOfAblationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDIntensityOfAblationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_GeneralDIntensityOfAblationR);
            this.panel_Normal.Controls.Add(this.label_GeneralDIntensityOfAblation);
            this.panel_Normal.Controls.Add(this.label_BlankingMode);
            this.panel_Normal.Controls.Add(this.numericUpDownlabel_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.label_ShadowEliminationTime);
            this.panel_Normal.Controls.Add(this.checkBox_ShadowTimeOpen);
            this.panel_Normal.Controls.Add(this.label_ShadowTimeOpen);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSevenB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSevenG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSevenR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingSeven);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSixB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSixG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingSixR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingSix);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFiveB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFiveG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFiveR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingFive);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFourB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFourG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingFourR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingFour);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingThreeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingThreeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingThreeR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingThree);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingTwoB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingTwoG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingTwoR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingTwo);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingOneB);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingOneG);
            this.panel_Normal.Controls.Add(this.numericUpDown_UnitSettingOneR);
            this.panel_Normal.Controls.Add(this.label_UnitSettingOne);
            this.panel_Normal.Controls.Add(this.numericUpDown_TurningVoltageB);
            this.panel_Normal.Controls.Add(this.numericUpDown_TurningVoltageG);
            this.panel_Normal.Controls.Add(this.numericUpDown_TurningVoltageR);
            this.panel_Normal.Controls.Add(this.label_TurningVoltage);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentSegmentationB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentSegmentationG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CurrentSegmentationR);
            this.panel_Normal.Controls.Add(this.label_CurrentSegmentation);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentHalvedB);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentHalvedG);
            this.panel_Normal.Controls.Add(this.checkBox_OpenCurrentHalvedR);
            this.panel_Normal.Controls.Add(this.label_CurrentHalved);
            this.panel_Normal.Controls.Add(this.checkBox_DAIOrDAOPathSwitch);
            this.panel_Normal.Controls.Add(this.label_DAIOrDAOPathSwitch);
            this.panel_Normal.Controls.Add(this.checkBox_BlackScreenPowerSaving);
            this.panel_Normal.Controls.Add(this.numericUpDown_DynamicPowerSavingTimeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_DynamicPowerSavingTimeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_DynamicPowerSavingTimeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_GreyingHighBrush);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_CompensationGradeR);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighBrushCompensationForDustingB);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighBrushCompensationForDustingG);
            this.panel_Normal.Controls.Add(this.numericUpDown_HighBrushCompensationForDustingR);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceB);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceG);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySavingBlankingGradeB);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySavingBlankingGradeG);
            this.panel_Normal.Controls.Add(this.numericUpDown_EnergySavingBlankingGradeR);
            this.panel_Normal.Controls.Add(this.checkBox_BlankEnhanceR);
            this.panel_Normal.Controls.Add(this.label_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit);
            this.panel_Normal.Controls.Add(this.label_DynamicPowerSavingTime);
            this.panel_Normal.Controls.Add(this.label_BlackScreenPowerSaving);
            this.panel_Normal.Controls.Add(this.label_GreyingHighBrush);
            this.panel_Normal.Controls.Add(this.label_compensationLoevel);
            this.panel_Normal.Controls.Add(this.label_HighBrushCompensationForDusting);
            this.panel_Normal.Controls.Add(this.label_ShadowEhancedModeEn);
            this.panel_Normal.Controls.Add(this.label_EnergySavingShadowEliminationLevel);
            this.panel_Normal.Controls.Add(this.label_redChip);
            this.panel_Normal.Controls.Add(this.label_greenChip);
            this.panel_Normal.Controls.Add(this.label_blueChip);
            this.panel_Normal.Controls.Add(this.uC_ChipCurrentGain1);
			this.panel_Normal.Controls.Add(this.crystalButton_SetConfig);
            this.panel_Normal.Controls.Add(this.label_Prompt);
            #endregion


            #region UC_RT5967Extend

            this.panel_Normal.Location = new System.Drawing.Point(12, 6);
            this.panel_Normal.Name = "panel_Normal";
            this.panel_Normal.Size = new System.Drawing.Size(630, 590);
            this.panel_Normal.TabIndex = 63;
            #endregion



            //
            // comboBoxWithTooltip_BlankingModeB
            //  
            this.comboBoxWithTooltip_BlankingModeB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_BlankingModeB.FormattingEnabled = true;
            this.comboBoxWithTooltip_BlankingModeB.Location = new System.Drawing.Point(487, 422);
            this.comboBoxWithTooltip_BlankingModeB.Name = "comboBoxWithTooltip_BlankingModeB";
            this.comboBoxWithTooltip_BlankingModeB.Size = new System.Drawing.Size(87, 20);
            this.comboBoxWithTooltip_BlankingModeB.TabIndex = 1225;
            // 
            // comboBoxWithTooltip_BlankingModeG
            //  
            this.comboBoxWithTooltip_BlankingModeG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_BlankingModeG.FormattingEnabled = true;
            this.comboBoxWithTooltip_BlankingModeG.Location = new System.Drawing.Point(329, 422);
            this.comboBoxWithTooltip_BlankingModeG.Name = "comboBoxWithTooltip_BlankingModeG";
            this.comboBoxWithTooltip_BlankingModeG.Size = new System.Drawing.Size(91, 20);
            this.comboBoxWithTooltip_BlankingModeG.TabIndex = 1224;
            // 
            // comboBoxWithTooltip_BlankingModeR
            //  
            this.comboBoxWithTooltip_BlankingModeR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_BlankingModeR.FormattingEnabled = true;
            this.comboBoxWithTooltip_BlankingModeR.Location = new System.Drawing.Point(163, 422);
            this.comboBoxWithTooltip_BlankingModeR.Name = "comboBoxWithTooltip_BlankingModeR";
            this.comboBoxWithTooltip_BlankingModeR.Size = new System.Drawing.Size(87, 20);
            this.comboBoxWithTooltip_BlankingModeR.TabIndex = 1223;

            //  
            // checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit
            // 
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.AutoEllipsis = true;
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Location = new System.Drawing.Point(194, 4335);
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Name = "checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit";
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Size = new System.Drawing.Size(19, 20);
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.TabIndex = 1219;
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.UseVisualStyleBackColor = true;
            this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.CheckedChanged += new System.EventHandler(this.checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit_CheckedChanged);
            // 
            // comboBoxWithTooltip_DynamicPowerSavingLevelB
            //  
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.FormattingEnabled = true;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.Location = new System.Drawing.Point(491, 4264);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.Name = "comboBoxWithTooltip_DynamicPowerSavingLevelB";
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelB.TabIndex = 1218;
            // 
            // comboBoxWithTooltip_DynamicPowerSavingLevelG
            //  
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.FormattingEnabled = true;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.Location = new System.Drawing.Point(333, 4264);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.Name = "comboBoxWithTooltip_DynamicPowerSavingLevelG";
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.Size = new System.Drawing.Size(86, 20);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelG.TabIndex = 1217;
            // 
            // comboBoxWithTooltip_DynamicPowerSavingLevelR
            //  
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.FormattingEnabled = true;
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.Location = new System.Drawing.Point(167, 4264);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.Name = "comboBoxWithTooltip_DynamicPowerSavingLevelR";
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.Size = new System.Drawing.Size(82, 20);
            this.comboBoxWithTooltip_DynamicPowerSavingLevelR.TabIndex = 1216;
            // 
            // label_DynamicPowerSavingLevel
            // 
            this.label_DynamicPowerSavingLevel.AutoEllipsis = true;
            this.label_DynamicPowerSavingLevel.Location = new System.Drawing.Point(21, 4267);
            this.label_DynamicPowerSavingLevel.Name = "label_DynamicPowerSavingLevel";
            this.label_DynamicPowerSavingLevel.Size = new System.Drawing.Size(119, 20);
            this.label_DynamicPowerSavingLevel.TabIndex = 1215;
            this.label_DynamicPowerSavingLevel.Text = "动态省电等级";
            // 
            // numericUpDown_OffColourAdjustmentB
            // 
            this.numericUpDown_OffColourAdjustmentB.Location = new System.Drawing.Point(491, 4200);
            this.numericUpDown_OffColourAdjustmentB.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_OffColourAdjustmentB.Name = "numericUpDown_OffColourAdjustmentB";
            this.numericUpDown_OffColourAdjustmentB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OffColourAdjustmentB.TabIndex = 1214;
            // 
            // numericUpDown_OffColourAdjustmentG
            // 
            this.numericUpDown_OffColourAdjustmentG.Location = new System.Drawing.Point(332, 4200);
            this.numericUpDown_OffColourAdjustmentG.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_OffColourAdjustmentG.Name = "numericUpDown_OffColourAdjustmentG";
            this.numericUpDown_OffColourAdjustmentG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OffColourAdjustmentG.TabIndex = 1213;
            // 
            // numericUpDown_OffColourAdjustmentR
            // 
            this.numericUpDown_OffColourAdjustmentR.Location = new System.Drawing.Point(167, 4200);
            this.numericUpDown_OffColourAdjustmentR.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_OffColourAdjustmentR.Name = "numericUpDown_OffColourAdjustmentR";
            this.numericUpDown_OffColourAdjustmentR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OffColourAdjustmentR.TabIndex = 1212;
            // 
            // label_OffColourAdjustment
            // 
            this.label_OffColourAdjustment.AutoEllipsis = true;
            this.label_OffColourAdjustment.Location = new System.Drawing.Point(21, 4202);
            this.label_OffColourAdjustment.Name = "label_OffColourAdjustment";
            this.label_OffColourAdjustment.Size = new System.Drawing.Size(119, 20);
            this.label_OffColourAdjustment.TabIndex = 1211;
            this.label_OffColourAdjustment.Text = "偏色调整";
            // 
            // numericUpDown_HighBrushUnitB
            // 
            this.numericUpDown_HighBrushUnitB.Location = new System.Drawing.Point(492, 3927);
            this.numericUpDown_HighBrushUnitB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitB.Name = "numericUpDown_HighBrushUnitB";
            this.numericUpDown_HighBrushUnitB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitB.TabIndex = 1210;
            this.numericUpDown_HighBrushUnitB.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitG
            // 
            this.numericUpDown_HighBrushUnitG.Location = new System.Drawing.Point(333, 3927);
            this.numericUpDown_HighBrushUnitG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitG.Name = "numericUpDown_HighBrushUnitG";
            this.numericUpDown_HighBrushUnitG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitG.TabIndex = 1209;
            this.numericUpDown_HighBrushUnitG.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitR
            // 
            this.numericUpDown_HighBrushUnitR.Location = new System.Drawing.Point(168, 3927);
            this.numericUpDown_HighBrushUnitR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitR.Name = "numericUpDown_HighBrushUnitR";
            this.numericUpDown_HighBrushUnitR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitR.TabIndex = 1208;
            this.numericUpDown_HighBrushUnitR.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label_HighBrushUnit
            // 
            this.label_HighBrushUnit.AutoEllipsis = true;
            this.label_HighBrushUnit.Location = new System.Drawing.Point(22, 3927);
            this.label_HighBrushUnit.Name = "label_HighBrushUnit";
            this.label_HighBrushUnit.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnit.TabIndex = 1207;
            this.label_HighBrushUnit.Text = "高刷单位";
            // 
            // checkBox_AdvancedMode
            // 
            this.checkBox_AdvancedMode.AutoSize = true;
            this.checkBox_AdvancedMode.Location = new System.Drawing.Point(491, 3897);
            this.checkBox_AdvancedMode.Name = "checkBox_AdvancedMode";
            this.checkBox_AdvancedMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_AdvancedMode.TabIndex = 1206;
            this.checkBox_AdvancedMode.UseVisualStyleBackColor = true;
            // 
            // label_AdvancedMode
            // 
            this.label_AdvancedMode.AutoEllipsis = true;
            this.label_AdvancedMode.Location = new System.Drawing.Point(331, 3897);
            this.label_AdvancedMode.Name = "label_AdvancedMode";
            this.label_AdvancedMode.Size = new System.Drawing.Size(119, 20);
            this.label_AdvancedMode.TabIndex = 1205;
            this.label_AdvancedMode.Text = "进阶模式";
            // 
            // numericUpDown_HighBrushUnitSettingSevenB
            // 
            this.numericUpDown_HighBrushUnitSettingSevenB.Location = new System.Drawing.Point(491, 4140);
            this.numericUpDown_HighBrushUnitSettingSevenB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenB.Name = "numericUpDown_HighBrushUnitSettingSevenB";
            this.numericUpDown_HighBrushUnitSettingSevenB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSevenB.TabIndex = 1204;
            this.numericUpDown_HighBrushUnitSettingSevenB.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingSevenG
            // 
            this.numericUpDown_HighBrushUnitSettingSevenG.Location = new System.Drawing.Point(332, 4140);
            this.numericUpDown_HighBrushUnitSettingSevenG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenG.Name = "numericUpDown_HighBrushUnitSettingSevenG";
            this.numericUpDown_HighBrushUnitSettingSevenG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSevenG.TabIndex = 1203;
            this.numericUpDown_HighBrushUnitSettingSevenG.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingSevenR
            // 
            this.numericUpDown_HighBrushUnitSettingSevenR.Location = new System.Drawing.Point(167, 4140);
            this.numericUpDown_HighBrushUnitSettingSevenR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSevenR.Name = "numericUpDown_HighBrushUnitSettingSevenR";
            this.numericUpDown_HighBrushUnitSettingSevenR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSevenR.TabIndex = 1202;
            this.numericUpDown_HighBrushUnitSettingSevenR.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingSeven
            // 
            this.label_HighBrushUnitSettingSeven.AutoEllipsis = true;
            this.label_HighBrushUnitSettingSeven.Location = new System.Drawing.Point(21, 4140);
            this.label_HighBrushUnitSettingSeven.Name = "label_HighBrushUnitSettingSeven";
            this.label_HighBrushUnitSettingSeven.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingSeven.TabIndex = 1201;
            this.label_HighBrushUnitSettingSeven.Text = "起灰高刷单位设定7";
            // 
            // numericUpDown_HighBrushUnitSettingSixB
            // 
            this.numericUpDown_HighBrushUnitSettingSixB.Location = new System.Drawing.Point(491, 4109);
            this.numericUpDown_HighBrushUnitSettingSixB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixB.Name = "numericUpDown_HighBrushUnitSettingSixB";
            this.numericUpDown_HighBrushUnitSettingSixB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSixB.TabIndex = 1200;
            this.numericUpDown_HighBrushUnitSettingSixB.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingSixG
            // 
            this.numericUpDown_HighBrushUnitSettingSixG.Location = new System.Drawing.Point(332, 4109);
            this.numericUpDown_HighBrushUnitSettingSixG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixG.Name = "numericUpDown_HighBrushUnitSettingSixG";
            this.numericUpDown_HighBrushUnitSettingSixG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSixG.TabIndex = 1199;
            this.numericUpDown_HighBrushUnitSettingSixG.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingSixR
            // 
            this.numericUpDown_HighBrushUnitSettingSixR.Location = new System.Drawing.Point(167, 4109);
            this.numericUpDown_HighBrushUnitSettingSixR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingSixR.Name = "numericUpDown_HighBrushUnitSettingSixR";
            this.numericUpDown_HighBrushUnitSettingSixR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingSixR.TabIndex = 1198;
            this.numericUpDown_HighBrushUnitSettingSixR.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingSix
            // 
            this.label_HighBrushUnitSettingSix.AutoEllipsis = true;
            this.label_HighBrushUnitSettingSix.Location = new System.Drawing.Point(21, 4109);
            this.label_HighBrushUnitSettingSix.Name = "label_HighBrushUnitSettingSix";
            this.label_HighBrushUnitSettingSix.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingSix.TabIndex = 1197;
            this.label_HighBrushUnitSettingSix.Text = "起灰高刷单位设定6";
            // 
            // numericUpDown_HighBrushUnitSettingFiveB
            // 
            this.numericUpDown_HighBrushUnitSettingFiveB.Location = new System.Drawing.Point(491, 4076);
            this.numericUpDown_HighBrushUnitSettingFiveB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveB.Name = "numericUpDown_HighBrushUnitSettingFiveB";
            this.numericUpDown_HighBrushUnitSettingFiveB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFiveB.TabIndex = 1196;
            this.numericUpDown_HighBrushUnitSettingFiveB.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingFiveG
            // 
            this.numericUpDown_HighBrushUnitSettingFiveG.Location = new System.Drawing.Point(332, 4076);
            this.numericUpDown_HighBrushUnitSettingFiveG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveG.Name = "numericUpDown_HighBrushUnitSettingFiveG";
            this.numericUpDown_HighBrushUnitSettingFiveG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFiveG.TabIndex = 1195;
            this.numericUpDown_HighBrushUnitSettingFiveG.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingFiveR
            // 
            this.numericUpDown_HighBrushUnitSettingFiveR.Location = new System.Drawing.Point(167, 4076);
            this.numericUpDown_HighBrushUnitSettingFiveR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFiveR.Name = "numericUpDown_HighBrushUnitSettingFiveR";
            this.numericUpDown_HighBrushUnitSettingFiveR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFiveR.TabIndex = 1194;
            this.numericUpDown_HighBrushUnitSettingFiveR.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingFive
            // 
            this.label_HighBrushUnitSettingFive.AutoEllipsis = true;
            this.label_HighBrushUnitSettingFive.Location = new System.Drawing.Point(21, 4076);
            this.label_HighBrushUnitSettingFive.Name = "label_HighBrushUnitSettingFive";
            this.label_HighBrushUnitSettingFive.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingFive.TabIndex = 1193;
            this.label_HighBrushUnitSettingFive.Text = "起灰高刷单位设定5";
            // 
            // numericUpDown_HighBrushUnitSettingFourB
            // 
            this.numericUpDown_HighBrushUnitSettingFourB.Location = new System.Drawing.Point(491, 4046);
            this.numericUpDown_HighBrushUnitSettingFourB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourB.Name = "numericUpDown_HighBrushUnitSettingFourB";
            this.numericUpDown_HighBrushUnitSettingFourB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFourB.TabIndex = 1192;
            this.numericUpDown_HighBrushUnitSettingFourB.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingFourG
            // 
            this.numericUpDown_HighBrushUnitSettingFourG.Location = new System.Drawing.Point(332, 4046);
            this.numericUpDown_HighBrushUnitSettingFourG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourG.Name = "numericUpDown_HighBrushUnitSettingFourG";
            this.numericUpDown_HighBrushUnitSettingFourG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFourG.TabIndex = 1191;
            this.numericUpDown_HighBrushUnitSettingFourG.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingFourR
            // 
            this.numericUpDown_HighBrushUnitSettingFourR.Location = new System.Drawing.Point(167, 4046);
            this.numericUpDown_HighBrushUnitSettingFourR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingFourR.Name = "numericUpDown_HighBrushUnitSettingFourR";
            this.numericUpDown_HighBrushUnitSettingFourR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingFourR.TabIndex = 1190;
            this.numericUpDown_HighBrushUnitSettingFourR.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingFour
            // 
            this.label_HighBrushUnitSettingFour.AutoEllipsis = true;
            this.label_HighBrushUnitSettingFour.Location = new System.Drawing.Point(21, 4046);
            this.label_HighBrushUnitSettingFour.Name = "label_HighBrushUnitSettingFour";
            this.label_HighBrushUnitSettingFour.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingFour.TabIndex = 1189;
            this.label_HighBrushUnitSettingFour.Text = "起灰高刷单位设定4";
            // 
            // numericUpDown_HighBrushUnitSettingThreeB
            // 
            this.numericUpDown_HighBrushUnitSettingThreeB.Location = new System.Drawing.Point(491, 4017);
            this.numericUpDown_HighBrushUnitSettingThreeB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeB.Name = "numericUpDown_HighBrushUnitSettingThreeB";
            this.numericUpDown_HighBrushUnitSettingThreeB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingThreeB.TabIndex = 1188;
            this.numericUpDown_HighBrushUnitSettingThreeB.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingThreeG
            // 
            this.numericUpDown_HighBrushUnitSettingThreeG.Location = new System.Drawing.Point(332, 4017);
            this.numericUpDown_HighBrushUnitSettingThreeG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeG.Name = "numericUpDown_HighBrushUnitSettingThreeG";
            this.numericUpDown_HighBrushUnitSettingThreeG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingThreeG.TabIndex = 1187;
            this.numericUpDown_HighBrushUnitSettingThreeG.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingThreeR
            // 
            this.numericUpDown_HighBrushUnitSettingThreeR.Location = new System.Drawing.Point(167, 4017);
            this.numericUpDown_HighBrushUnitSettingThreeR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingThreeR.Name = "numericUpDown_HighBrushUnitSettingThreeR";
            this.numericUpDown_HighBrushUnitSettingThreeR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingThreeR.TabIndex = 1186;
            this.numericUpDown_HighBrushUnitSettingThreeR.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingThree
            // 
            this.label_HighBrushUnitSettingThree.AutoEllipsis = true;
            this.label_HighBrushUnitSettingThree.Location = new System.Drawing.Point(21, 4017);
            this.label_HighBrushUnitSettingThree.Name = "label_HighBrushUnitSettingThree";
            this.label_HighBrushUnitSettingThree.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingThree.TabIndex = 1185;
            this.label_HighBrushUnitSettingThree.Text = "起灰高刷单位设定3";
            // 
            // numericUpDown_HighBrushUnitSettingTwoB
            // 
            this.numericUpDown_HighBrushUnitSettingTwoB.Location = new System.Drawing.Point(491, 3987);
            this.numericUpDown_HighBrushUnitSettingTwoB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoB.Name = "numericUpDown_HighBrushUnitSettingTwoB";
            this.numericUpDown_HighBrushUnitSettingTwoB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingTwoB.TabIndex = 1184;
            this.numericUpDown_HighBrushUnitSettingTwoB.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingTwoG
            // 
            this.numericUpDown_HighBrushUnitSettingTwoG.Location = new System.Drawing.Point(332, 3987);
            this.numericUpDown_HighBrushUnitSettingTwoG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoG.Name = "numericUpDown_HighBrushUnitSettingTwoG";
            this.numericUpDown_HighBrushUnitSettingTwoG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingTwoG.TabIndex = 1183;
            this.numericUpDown_HighBrushUnitSettingTwoG.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingTwoR
            // 
            this.numericUpDown_HighBrushUnitSettingTwoR.Location = new System.Drawing.Point(167, 3987);
            this.numericUpDown_HighBrushUnitSettingTwoR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingTwoR.Name = "numericUpDown_HighBrushUnitSettingTwoR";
            this.numericUpDown_HighBrushUnitSettingTwoR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingTwoR.TabIndex = 1182;
            this.numericUpDown_HighBrushUnitSettingTwoR.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingTwo
            // 
            this.label_HighBrushUnitSettingTwo.AutoEllipsis = true;
            this.label_HighBrushUnitSettingTwo.Location = new System.Drawing.Point(21, 3987);
            this.label_HighBrushUnitSettingTwo.Name = "label_HighBrushUnitSettingTwo";
            this.label_HighBrushUnitSettingTwo.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingTwo.TabIndex = 1181;
            this.label_HighBrushUnitSettingTwo.Text = "起灰高刷单位设定2";
            // 
            // numericUpDown_HighBrushUnitSettingOneB
            // 
            this.numericUpDown_HighBrushUnitSettingOneB.Location = new System.Drawing.Point(491, 3958);
            this.numericUpDown_HighBrushUnitSettingOneB.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneB.Name = "numericUpDown_HighBrushUnitSettingOneB";
            this.numericUpDown_HighBrushUnitSettingOneB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingOneB.TabIndex = 1180;
            this.numericUpDown_HighBrushUnitSettingOneB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingOneG
            // 
            this.numericUpDown_HighBrushUnitSettingOneG.Location = new System.Drawing.Point(332, 3958);
            this.numericUpDown_HighBrushUnitSettingOneG.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneG.Name = "numericUpDown_HighBrushUnitSettingOneG";
            this.numericUpDown_HighBrushUnitSettingOneG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingOneG.TabIndex = 1179;
            this.numericUpDown_HighBrushUnitSettingOneG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDown_HighBrushUnitSettingOneR
            // 
            this.numericUpDown_HighBrushUnitSettingOneR.Location = new System.Drawing.Point(167, 3958);
            this.numericUpDown_HighBrushUnitSettingOneR.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_HighBrushUnitSettingOneR.Name = "numericUpDown_HighBrushUnitSettingOneR";
            this.numericUpDown_HighBrushUnitSettingOneR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighBrushUnitSettingOneR.TabIndex = 1178;
            this.numericUpDown_HighBrushUnitSettingOneR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label_HighBrushUnitSettingOne
            // 
            this.label_HighBrushUnitSettingOne.AutoEllipsis = true;
            this.label_HighBrushUnitSettingOne.Location = new System.Drawing.Point(21, 3958);
            this.label_HighBrushUnitSettingOne.Name = "label_HighBrushUnitSettingOne";
            this.label_HighBrushUnitSettingOne.Size = new System.Drawing.Size(119, 20);
            this.label_HighBrushUnitSettingOne.TabIndex = 1177;
            this.label_HighBrushUnitSettingOne.Text = "起灰高刷单位设定1";
            // 
            // numericUpDown_LowAshSetpointB
            // 
            this.numericUpDown_LowAshSetpointB.Location = new System.Drawing.Point(492, 3740);
            this.numericUpDown_LowAshSetpointB.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_LowAshSetpointB.Name = "numericUpDown_LowAshSetpointB";
            this.numericUpDown_LowAshSetpointB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowAshSetpointB.TabIndex = 1176;
            // 
            // numericUpDown_LowAshSetpointG
            // 
            this.numericUpDown_LowAshSetpointG.Location = new System.Drawing.Point(333, 3740);
            this.numericUpDown_LowAshSetpointG.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_LowAshSetpointG.Name = "numericUpDown_LowAshSetpointG";
            this.numericUpDown_LowAshSetpointG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowAshSetpointG.TabIndex = 1175;
            // 
            // numericUpDown_LowAshSetpointR
            // 
            this.numericUpDown_LowAshSetpointR.Location = new System.Drawing.Point(168, 3740);
            this.numericUpDown_LowAshSetpointR.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.numericUpDown_LowAshSetpointR.Name = "numericUpDown_LowAshSetpointR";
            this.numericUpDown_LowAshSetpointR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowAshSetpointR.TabIndex = 1174;
            // 
            // label_LowAshSetpoint
            // 
            this.label_LowAshSetpoint.AutoEllipsis = true;
            this.label_LowAshSetpoint.Location = new System.Drawing.Point(23, 3740);
            this.label_LowAshSetpoint.Name = "label_LowAshSetpoint";
            this.label_LowAshSetpoint.Size = new System.Drawing.Size(119, 20);
            this.label_LowAshSetpoint.TabIndex = 1173;
            this.label_LowAshSetpoint.Text = "低灰设定值";
            // 
            // numericUpDown_HighAshSetpointB
            // 
            this.numericUpDown_HighAshSetpointB.Location = new System.Drawing.Point(492, 3770);
            this.numericUpDown_HighAshSetpointB.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HighAshSetpointB.Name = "numericUpDown_HighAshSetpointB";
            this.numericUpDown_HighAshSetpointB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighAshSetpointB.TabIndex = 1172;
            // 
            // numericUpDown_HighAshSetpointG
            // 
            this.numericUpDown_HighAshSetpointG.Location = new System.Drawing.Point(333, 3770);
            this.numericUpDown_HighAshSetpointG.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HighAshSetpointG.Name = "numericUpDown_HighAshSetpointG";
            this.numericUpDown_HighAshSetpointG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighAshSetpointG.TabIndex = 1171;
            // 
            // numericUpDown_HighAshSetpointR
            // 
            this.numericUpDown_HighAshSetpointR.Location = new System.Drawing.Point(168, 3770);
            this.numericUpDown_HighAshSetpointR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_HighAshSetpointR.Name = "numericUpDown_HighAshSetpointR";
            this.numericUpDown_HighAshSetpointR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighAshSetpointR.TabIndex = 1170;
            // 
            // label_HighAshSetpoint
            // 
            this.label_HighAshSetpoint.AutoEllipsis = true;
            this.label_HighAshSetpoint.Location = new System.Drawing.Point(23, 3772);
            this.label_HighAshSetpoint.Name = "label_HighAshSetpoint";
            this.label_HighAshSetpoint.Size = new System.Drawing.Size(119, 20);
            this.label_HighAshSetpoint.TabIndex = 1169;
            this.label_HighAshSetpoint.Text = "高灰设定值";
            // 
            // checkBox_PerformsOpenCircuitDetection
            // 
            this.checkBox_PerformsOpenCircuitDetection.AutoSize = true;
            this.checkBox_PerformsOpenCircuitDetection.Location = new System.Drawing.Point(168, 3800);
            this.checkBox_PerformsOpenCircuitDetection.Name = "checkBox_PerformsOpenCircuitDetection";
            this.checkBox_PerformsOpenCircuitDetection.Size = new System.Drawing.Size(15, 14);
            this.checkBox_PerformsOpenCircuitDetection.TabIndex = 1167;
            this.checkBox_PerformsOpenCircuitDetection.UseVisualStyleBackColor = true;
            // 
            // numericUpDown_OpenCircuitDetectionCurrentB
            // 
            this.numericUpDown_OpenCircuitDetectionCurrentB.Location = new System.Drawing.Point(492, 3860);
            this.numericUpDown_OpenCircuitDetectionCurrentB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionCurrentB.Name = "numericUpDown_OpenCircuitDetectionCurrentB";
            this.numericUpDown_OpenCircuitDetectionCurrentB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionCurrentB.TabIndex = 1161;
            // 
            // label_OpenCircuitDetectionCurrent
            // 
            this.label_OpenCircuitDetectionCurrent.AutoEllipsis = true;
            this.label_OpenCircuitDetectionCurrent.Location = new System.Drawing.Point(22, 3864);
            this.label_OpenCircuitDetectionCurrent.Name = "label_OpenCircuitDetectionCurrent";
            this.label_OpenCircuitDetectionCurrent.Size = new System.Drawing.Size(119, 20);
            this.label_OpenCircuitDetectionCurrent.TabIndex = 1158;
            this.label_OpenCircuitDetectionCurrent.Text = "开路侦测电流";
            // 
            // numericUpDown_OpenCircuitDetectionCurrentG
            // 
            this.numericUpDown_OpenCircuitDetectionCurrentG.Location = new System.Drawing.Point(333, 3860);
            this.numericUpDown_OpenCircuitDetectionCurrentG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionCurrentG.Name = "numericUpDown_OpenCircuitDetectionCurrentG";
            this.numericUpDown_OpenCircuitDetectionCurrentG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionCurrentG.TabIndex = 1160;
            // 
            // numericUpDown_OpenCircuitDetectionCurrentR
            // 
            this.numericUpDown_OpenCircuitDetectionCurrentR.Location = new System.Drawing.Point(168, 3860);
            this.numericUpDown_OpenCircuitDetectionCurrentR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionCurrentR.Name = "numericUpDown_OpenCircuitDetectionCurrentR";
            this.numericUpDown_OpenCircuitDetectionCurrentR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionCurrentR.TabIndex = 1159;
            // 
            // label_PerformsOpenCircuitDetection
            // 
            this.label_PerformsOpenCircuitDetection.AutoEllipsis = true;
            this.label_PerformsOpenCircuitDetection.Location = new System.Drawing.Point(23, 3800);
            this.label_PerformsOpenCircuitDetection.Name = "label_PerformsOpenCircuitDetection";
            this.label_PerformsOpenCircuitDetection.Size = new System.Drawing.Size(119, 20);
            this.label_PerformsOpenCircuitDetection.TabIndex = 1157;
            this.label_PerformsOpenCircuitDetection.Text = "执行开路侦测";
            // 
            // numericUpDown_OpenCircuitDetectionLevelB
            // 
            this.numericUpDown_OpenCircuitDetectionLevelB.Location = new System.Drawing.Point(492, 3825);
            this.numericUpDown_OpenCircuitDetectionLevelB.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevelB.Name = "numericUpDown_OpenCircuitDetectionLevelB";
            this.numericUpDown_OpenCircuitDetectionLevelB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionLevelB.TabIndex = 1152;
            // 
            // label_OpenCircuitDetectionLevel
            // 
            this.label_OpenCircuitDetectionLevel.AutoEllipsis = true;
            this.label_OpenCircuitDetectionLevel.Location = new System.Drawing.Point(22, 3829);
            this.label_OpenCircuitDetectionLevel.Name = "label_OpenCircuitDetectionLevel";
            this.label_OpenCircuitDetectionLevel.Size = new System.Drawing.Size(119, 20);
            this.label_OpenCircuitDetectionLevel.TabIndex = 1149;
            this.label_OpenCircuitDetectionLevel.Text = "开路侦测等级";
            // 
            // numericUpDown_OpenCircuitDetectionLevelG
            // 
            this.numericUpDown_OpenCircuitDetectionLevelG.Location = new System.Drawing.Point(333, 3825);
            this.numericUpDown_OpenCircuitDetectionLevelG.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevelG.Name = "numericUpDown_OpenCircuitDetectionLevelG";
            this.numericUpDown_OpenCircuitDetectionLevelG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionLevelG.TabIndex = 1151;
            // 
            // numericUpDown_OpenCircuitDetectionLevelR
            // 
            this.numericUpDown_OpenCircuitDetectionLevelR.Location = new System.Drawing.Point(168, 3825);
            this.numericUpDown_OpenCircuitDetectionLevelR.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_OpenCircuitDetectionLevelR.Name = "numericUpDown_OpenCircuitDetectionLevelR";
            this.numericUpDown_OpenCircuitDetectionLevelR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_OpenCircuitDetectionLevelR.TabIndex = 1150;

            // 
            // numericUpDown_MiddleGreyBiasAdjustmentB
            // 
            this.numericUpDown_MiddleGreyBiasAdjustmentB.Location = new System.Drawing.Point(492, 3679);
            this.numericUpDown_MiddleGreyBiasAdjustmentB.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_MiddleGreyBiasAdjustmentB.Name = "numericUpDown_MiddleGreyBiasAdjustmentB";
            this.numericUpDown_MiddleGreyBiasAdjustmentB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MiddleGreyBiasAdjustmentB.TabIndex = 1148;
            // 
            // numericUpDown_MiddleGreyBiasAdjustmentG
            // 
            this.numericUpDown_MiddleGreyBiasAdjustmentG.Location = new System.Drawing.Point(333, 3679);
            this.numericUpDown_MiddleGreyBiasAdjustmentG.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_MiddleGreyBiasAdjustmentG.Name = "numericUpDown_MiddleGreyBiasAdjustmentG";
            this.numericUpDown_MiddleGreyBiasAdjustmentG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MiddleGreyBiasAdjustmentG.TabIndex = 1147;
            // 
            // numericUpDown_MiddleGreyBiasAdjustmentR
            // 
            this.numericUpDown_MiddleGreyBiasAdjustmentR.Location = new System.Drawing.Point(168, 3679);
            this.numericUpDown_MiddleGreyBiasAdjustmentR.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_MiddleGreyBiasAdjustmentR.Name = "numericUpDown_MiddleGreyBiasAdjustmentR";
            this.numericUpDown_MiddleGreyBiasAdjustmentR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_MiddleGreyBiasAdjustmentR.TabIndex = 1146;
            // 
            // label_MiddleGreyBiasAdjustment
            // 
            this.label_MiddleGreyBiasAdjustment.AutoEllipsis = true;
            this.label_MiddleGreyBiasAdjustment.Location = new System.Drawing.Point(22, 3679);
            this.label_MiddleGreyBiasAdjustment.Name = "label_MiddleGreyBiasAdjustment";
            this.label_MiddleGreyBiasAdjustment.Size = new System.Drawing.Size(119, 20);
            this.label_MiddleGreyBiasAdjustment.TabIndex = 1145;
            this.label_MiddleGreyBiasAdjustment.Text = "中灰偏色调整";
            // 
            // numericUpDown_LowGreyBiasAdjustmentB
            // 
            this.numericUpDown_LowGreyBiasAdjustmentB.Location = new System.Drawing.Point(492, 3648);
            this.numericUpDown_LowGreyBiasAdjustmentB.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGreyBiasAdjustmentB.Name = "numericUpDown_LowGreyBiasAdjustmentB";
            this.numericUpDown_LowGreyBiasAdjustmentB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowGreyBiasAdjustmentB.TabIndex = 1144;
            // 
            // numericUpDown_LowGreyBiasAdjustmentG
            // 
            this.numericUpDown_LowGreyBiasAdjustmentG.Location = new System.Drawing.Point(333, 3648);
            this.numericUpDown_LowGreyBiasAdjustmentG.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGreyBiasAdjustmentG.Name = "numericUpDown_LowGreyBiasAdjustmentG";
            this.numericUpDown_LowGreyBiasAdjustmentG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowGreyBiasAdjustmentG.TabIndex = 1143;
            // 
            // numericUpDown_LowGreyBiasAdjustmentR
            // 
            this.numericUpDown_LowGreyBiasAdjustmentR.Location = new System.Drawing.Point(168, 3648);
            this.numericUpDown_LowGreyBiasAdjustmentR.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_LowGreyBiasAdjustmentR.Name = "numericUpDown_LowGreyBiasAdjustmentR";
            this.numericUpDown_LowGreyBiasAdjustmentR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_LowGreyBiasAdjustmentR.TabIndex = 1142;
            // 
            // label_LowGreyBiasAdjustment
            // 
            this.label_LowGreyBiasAdjustment.AutoEllipsis = true;
            this.label_LowGreyBiasAdjustment.Location = new System.Drawing.Point(22, 3648);
            this.label_LowGreyBiasAdjustment.Name = "label_LowGreyBiasAdjustment";
            this.label_LowGreyBiasAdjustment.Size = new System.Drawing.Size(119, 20);
            this.label_LowGreyBiasAdjustment.TabIndex = 1141;
            this.label_LowGreyBiasAdjustment.Text = "低灰偏色调整";
            // 
            // numericUpDown_HighGreyBiasAdjustmentB
            // 
            this.numericUpDown_HighGreyBiasAdjustmentB.Location = new System.Drawing.Point(492, 3709);
            this.numericUpDown_HighGreyBiasAdjustmentB.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_HighGreyBiasAdjustmentB.Name = "numericUpDown_HighGreyBiasAdjustmentB";
            this.numericUpDown_HighGreyBiasAdjustmentB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighGreyBiasAdjustmentB.TabIndex = 1140;
            // 
            // numericUpDown_HighGreyBiasAdjustmentG
            // 
            this.numericUpDown_HighGreyBiasAdjustmentG.Location = new System.Drawing.Point(333, 3709);
            this.numericUpDown_HighGreyBiasAdjustmentG.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_HighGreyBiasAdjustmentG.Name = "numericUpDown_HighGreyBiasAdjustmentG";
            this.numericUpDown_HighGreyBiasAdjustmentG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighGreyBiasAdjustmentG.TabIndex = 1139;
            // 
            // numericUpDown_HighGreyBiasAdjustmentR
            // 
            this.numericUpDown_HighGreyBiasAdjustmentR.Location = new System.Drawing.Point(168, 3709);
            this.numericUpDown_HighGreyBiasAdjustmentR.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.numericUpDown_HighGreyBiasAdjustmentR.Name = "numericUpDown_HighGreyBiasAdjustmentR";
            this.numericUpDown_HighGreyBiasAdjustmentR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_HighGreyBiasAdjustmentR.TabIndex = 1138;
            // 
            // label_HighGreyBiasAdjustment
            // 
            this.label_HighGreyBiasAdjustment.AutoEllipsis = true;
            this.label_HighGreyBiasAdjustment.Location = new System.Drawing.Point(23, 3711);
            this.label_HighGreyBiasAdjustment.Name = "label_HighGreyBiasAdjustment";
            this.label_HighGreyBiasAdjustment.Size = new System.Drawing.Size(119, 20);
            this.label_HighGreyBiasAdjustment.TabIndex = 1137;
            this.label_HighGreyBiasAdjustment.Text = "高灰偏色调整";
            // 
            // numericUpDown_16DL_TB
            // 
            this.numericUpDown_16DL_TB.Location = new System.Drawing.Point(492, 3585);
            this.numericUpDown_16DL_TB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_16DL_TB.Name = "numericUpDown_16DL_TB";
            this.numericUpDown_16DL_TB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_16DL_TB.TabIndex = 1136;
            // 
            // numericUpDown_16DL_TG
            // 
            this.numericUpDown_16DL_TG.Location = new System.Drawing.Point(333, 3585);
            this.numericUpDown_16DL_TG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_16DL_TG.Name = "numericUpDown_16DL_TG";
            this.numericUpDown_16DL_TG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_16DL_TG.TabIndex = 1135;
            // 
            // numericUpDown_16DL_TR
            // 
            this.numericUpDown_16DL_TR.Location = new System.Drawing.Point(168, 3585);
            this.numericUpDown_16DL_TR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_16DL_TR.Name = "numericUpDown_16DL_TR";
            this.numericUpDown_16DL_TR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_16DL_TR.TabIndex = 1134;
            // 
            // label_16DL_T
            // 
            this.label_16DL_T.AutoEllipsis = true;
            this.label_16DL_T.Location = new System.Drawing.Point(22, 3585);
            this.label_16DL_T.Name = "label_16DL_T";
            this.label_16DL_T.Size = new System.Drawing.Size(119, 20);
            this.label_16DL_T.TabIndex = 1133;
            this.label_16DL_T.Text = "16DL_T";
            // 
            // numericUpDown_15DL_TB
            // 
            this.numericUpDown_15DL_TB.Location = new System.Drawing.Point(492, 3554);
            this.numericUpDown_15DL_TB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_15DL_TB.Name = "numericUpDown_15DL_TB";
            this.numericUpDown_15DL_TB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15DL_TB.TabIndex = 1132;
            // 
            // numericUpDown_15DL_TG
            // 
            this.numericUpDown_15DL_TG.Location = new System.Drawing.Point(333, 3554);
            this.numericUpDown_15DL_TG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_15DL_TG.Name = "numericUpDown_15DL_TG";
            this.numericUpDown_15DL_TG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15DL_TG.TabIndex = 1131;
            // 
            // numericUpDown_15DL_TR
            // 
            this.numericUpDown_15DL_TR.Location = new System.Drawing.Point(168, 3554);
            this.numericUpDown_15DL_TR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_15DL_TR.Name = "numericUpDown_15DL_TR";
            this.numericUpDown_15DL_TR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_15DL_TR.TabIndex = 1130;
            // 
            // label_15DL_T
            // 
            this.label_15DL_T.AutoEllipsis = true;
            this.label_15DL_T.Location = new System.Drawing.Point(22, 3554);
            this.label_15DL_T.Name = "label_15DL_T";
            this.label_15DL_T.Size = new System.Drawing.Size(119, 20);
            this.label_15DL_T.TabIndex = 1129;
            this.label_15DL_T.Text = "15DL_T";
            // 
            // numericUpDown_14DL_TB
            // 
            this.numericUpDown_14DL_TB.Location = new System.Drawing.Point(491, 3521);
            this.numericUpDown_14DL_TB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_14DL_TB.Name = "numericUpDown_14DL_TB";
            this.numericUpDown_14DL_TB.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14DL_TB.TabIndex = 1128;
            // 
            // numericUpDown_14DL_TG
            // 
            this.numericUpDown_14DL_TG.Location = new System.Drawing.Point(332, 3521);
            this.numericUpDown_14DL_TG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_14DL_TG.Name = "numericUpDown_14DL_TG";
            this.numericUpDown_14DL_TG.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14DL_TG.TabIndex = 1127;
            // 
            // numericUpDown_14DL_TR
            // 
            this.numericUpDown_14DL_TR.Location = new System.Drawing.Point(167, 3521);
            this.numericUpDown_14DL_TR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_14DL_TR.Name = "numericUpDown_14DL_TR";
            this.numericUpDown_14DL_TR.Size = new System.Drawing.Size(87, 21);
            this.numericUpDown_14DL_TR.TabIndex = 1126;
            // 
            // label_14DL_T
            // 
            this.label_14DL_T.AutoEllipsis = true;
            this.label_14DL_T.Location = new System.Drawing.Point(21, 3521);
            this.label_14DL_T.Name = "label_14DL_T";
            this.label_14DL_T.Size = new System.Drawing.Size(119, 20);
            this.label_14DL_T.TabIndex = 1125;
            this.label_14DL_T.Text = "14DL_T";
            // 
            // numericUpDown_13DL_TB
            // 
            this.numericUpDown_13DL_TB.Location = new System.Drawing.Point(491, 3488);
        }
    }
}
