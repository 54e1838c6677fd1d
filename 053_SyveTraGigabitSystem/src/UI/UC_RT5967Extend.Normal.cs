/*
 * Fills the extend-settings controls of UC_RT5967Extend from one ChipRT5977RGBVExtendProperty,
 * which holds separate red, green and blue sub-objects plus three gain values. UpdateNormalUI
 * first checks that the object and its three colour sub-objects exist, then copies each property
 * into its matching control. Check boxes are set through their Checked property, combo boxes
 * through SetComBoxControlValue and numeric boxes through SetNumericUpDownControlValue. Most
 * settings map to an R/G/B trio of controls, while a few single controls take the red sub-object's
 * value only. The current gain control is filled last, and data flows one way only, from the model
 * into the controls.
 */
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片拓展设置界面
    /// </summary>
    public partial class UC_RT5967Extend : UC_ChipExtendBase
    {
        /// <summary>
        /// 更新RGBV页面
        /// </summary>
        private void UpdateNormalUI(ChipRT5977RGBVExtendProperty extendProperty)
        {
            // All four references are needed because almost every later line reads a member of
            // RedProperty, GreenProperty or BlueProperty; one missing colour would otherwise throw
            // a null reference part-way through and leave the page half filled.
            if (extendProperty == null
                || extendProperty.RedProperty == null
                ||extendProperty.GreenProperty == null
                ||extendProperty.BlueProperty == null)
            {
                // Returning here changes no control, so the page keeps showing whatever values it
                // held before the call; a caller that needs cleared controls must do that itself.
                return;
            }

            // One check box serves all three colours and takes only the red sub-object's value;
            // any green or blue value of BlackScreenPowerSaving is never shown on this page.
            // Setting Checked raises CheckedChanged in WinForms only when the value actually
            // changes.
            checkBox_BlackScreenPowerSaving.Checked = extendProperty.RedProperty.BlackScreenPowerSaving;

            // These three combo boxes read from the _extendProperty field rather than from the
            // extendProperty parameter. The values shown therefore come from whatever object the
            // field holds when this runs. The R, G and B controls take the level of their own
            // colour.
            SetComBoxControlValue(comboBoxWithTooltip_DynamicPowerSavingLevelR, _extendProperty.RedProperty.DynamicPowerSavingLevel);
            SetComBoxControlValue(comboBoxWithTooltip_DynamicPowerSavingLevelG, _extendProperty.GreenProperty.DynamicPowerSavingLevel);
            SetComBoxControlValue(comboBoxWithTooltip_DynamicPowerSavingLevelB, _extendProperty.BlueProperty.DynamicPowerSavingLevel);

            // The dynamic power-saving time trio is filled through the same combo-box helper as
            // the level rows above, and it reads from the _extendProperty field in the same way.
            // Each colour's time goes to the control with that colour's suffix.
            SetComBoxControlValue(numericUpDown_DynamicPowerSavingTimeR, _extendProperty.RedProperty.DynamicPowerSavingTime);
            SetComBoxControlValue(numericUpDown_DynamicPowerSavingTimeG, _extendProperty.GreenProperty.DynamicPowerSavingTime);
            SetComBoxControlValue(numericUpDown_DynamicPowerSavingTimeB, _extendProperty.BlueProperty.DynamicPowerSavingTime);

            // From here on, every numeric row follows the same pattern: the R control gets
            // RedProperty's value, G gets GreenProperty's and B gets BlueProperty's. Keeping that
            // suffix-to-colour pairing is what lets each channel be tuned on its own.
            SetNumericUpDownControlValue(numericUpDown_CompensationGradeR, extendProperty.RedProperty.CompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_CompensationGradeG, extendProperty.GreenProperty.CompensationGrade);
            SetNumericUpDownControlValue(numericUpDown_CompensationGradeB, extendProperty.BlueProperty.CompensationGrade);

            // Current halving is a per-colour flag, so each of the three check boxes reflects its
            // own colour. This differs from the black-screen and detection boxes, which are single
            // and red-driven.
            checkBox_OpenCurrentHalvedR.Checked = extendProperty.RedProperty.CurrentHalved;
            checkBox_OpenCurrentHalvedG.Checked = extendProperty.GreenProperty.CurrentHalved;
            checkBox_OpenCurrentHalvedB.Checked = extendProperty.BlueProperty.CurrentHalved;

            // The turning voltage of each colour goes to its own numeric control; the value is
            // passed through unchanged, with no scaling or conversion in this method.
            SetNumericUpDownControlValue(numericUpDown_TurningVoltageR, extendProperty.RedProperty.TurningVoltage);
            SetNumericUpDownControlValue(numericUpDown_TurningVoltageG, extendProperty.GreenProperty.TurningVoltage);
            SetNumericUpDownControlValue(numericUpDown_TurningVoltageB, extendProperty.BlueProperty.TurningVoltage);

            // Current segmentation is likewise copied per colour. Each sub-object supplies its own
            // value, and no value is derived from another colour.
            SetNumericUpDownControlValue(numericUpDown_CurrentSegmentationR, extendProperty.RedProperty.CurrentSegmentation);
            SetNumericUpDownControlValue(numericUpDown_CurrentSegmentationG, extendProperty.GreenProperty.CurrentSegmentation);
            SetNumericUpDownControlValue(numericUpDown_CurrentSegmentationB, extendProperty.BlueProperty.CurrentSegmentation);

            // Unit settings One to Seven form seven rows of three controls each, so 21 numeric
            // controls are filled in this block, all in the same order: R, G, then B for each row.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingOneR, extendProperty.RedProperty.UnitSettingOne);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingOneG, extendProperty.GreenProperty.UnitSettingOne);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingOneB, extendProperty.BlueProperty.UnitSettingOne);
            // The second unit-setting row uses the same per-colour mapping as the first; a new row
            // added here must keep the R, G, B suffix order to stay aligned with the sub-objects.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingTwoR, extendProperty.RedProperty.UnitSettingTwo);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingTwoG, extendProperty.GreenProperty.UnitSettingTwo);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingTwoB, extendProperty.BlueProperty.UnitSettingTwo);
            // Row three of the unit settings again reads RedProperty, GreenProperty and
            // BlueProperty for the R, G and B controls respectively.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingThreeR, extendProperty.RedProperty.UnitSettingThree);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingThreeG, extendProperty.GreenProperty.UnitSettingThree);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingThreeB, extendProperty.BlueProperty.UnitSettingThree);
            // Row four follows the same layout; nothing in this method ties one row's value to
            // another, so each row can hold any value its sub-object carries.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFourR, extendProperty.RedProperty.UnitSettingFour);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFourG, extendProperty.GreenProperty.UnitSettingFour);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFourB, extendProperty.BlueProperty.UnitSettingFour);
            // Row five is filled exactly like the rows above, one value per colour with no
            // arithmetic.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFiveR, extendProperty.RedProperty.UnitSettingFive);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFiveG, extendProperty.GreenProperty.UnitSettingFive);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingFiveB, extendProperty.BlueProperty.UnitSettingFive);
            // Row six keeps the pattern; the helper receives the raw property value and the target
            // control.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSixR, extendProperty.RedProperty.UnitSettingSix);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSixG, extendProperty.GreenProperty.UnitSettingSix);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSixB, extendProperty.BlueProperty.UnitSettingSix);
            // Row seven ends the unit-setting block, which gives seven rows in total, named One
            // through Seven.
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSevenR, extendProperty.RedProperty.UnitSettingSeven);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSevenG, extendProperty.GreenProperty.UnitSettingSeven);
            SetNumericUpDownControlValue(numericUpDown_UnitSettingSevenB, extendProperty.BlueProperty.UnitSettingSeven);

            // The open-circuit detection current has one control per colour, each read from its
            // own sub-object.
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionCurrentR, extendProperty.RedProperty.OpenCircuitDetectionCurrent);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionCurrentG, extendProperty.GreenProperty.OpenCircuitDetectionCurrent);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionCurrentB, extendProperty.BlueProperty.OpenCircuitDetectionCurrent);

            // The open-circuit detection level is also per colour, giving a second trio alongside
            // the detection current above.
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevelR, extendProperty.RedProperty.OpenCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevelG, extendProperty.GreenProperty.OpenCircuitDetectionLevel);
            SetNumericUpDownControlValue(numericUpDown_OpenCircuitDetectionLevelB, extendProperty.BlueProperty.OpenCircuitDetectionLevel);

            // Both this box and the next one are single controls fed only by RedProperty, so the
            // green and blue values of these two flags are not displayed on this page.
            checkBox_PerformsOpenCircuitDetection.Checked = extendProperty.RedProperty.PerformsOpenCircuitDetection;
            // The bad-spot detection mode between open and short circuit is shown through one
            // check box, again taken from the red sub-object alone.
            checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Checked = extendProperty.RedProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit;

            // The controls named EnergySavingBlankingGrade show the
            // EnergySavingShadowEliminationLevel property; the control name and the property name
            // differ, and this line is where the two are paired.
            SetNumericUpDownControlValue(numericUpDown_EnergySavingBlankingGradeR, extendProperty.RedProperty.EnergySavingShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_EnergySavingBlankingGradeG, extendProperty.GreenProperty.EnergySavingShadowEliminationLevel);
            SetNumericUpDownControlValue(numericUpDown_EnergySavingBlankingGradeB, extendProperty.BlueProperty.EnergySavingShadowEliminationLevel);

            // A single numeric control shows ShadowEliminationTime, read from the red sub-object
            // only, so any green or blue ShadowEliminationTime has no control of its own here.
            SetNumericUpDownControlValue(numericUpDownlabel_ShadowEliminationTime, extendProperty.RedProperty.ShadowEliminationTime);

            // The blank-enhance check boxes show the ShadowEhancedModeEn flag of each colour, so
            // enhancement can be turned on for one colour and off for another.
            checkBox_BlankEnhanceR.Checked = extendProperty.RedProperty.ShadowEhancedModeEn;
            checkBox_BlankEnhanceG.Checked = extendProperty.GreenProperty.ShadowEhancedModeEn;
            checkBox_BlankEnhanceB.Checked = extendProperty.BlueProperty.ShadowEhancedModeEn;

            // Highlighting and shading of the first line is a per-colour flag shown through three
            // check boxes.
            checkBox_HighlightingAndShadingOfFirstLineR.Checked = extendProperty.RedProperty.HighlightingAndShadingOfFirstLine;
            checkBox_HighlightingAndShadingOfFirstLineG.Checked = extendProperty.GreenProperty.HighlightingAndShadingOfFirstLine;
            checkBox_HighlightingAndShadingOfFirstLineB.Checked = extendProperty.BlueProperty.HighlightingAndShadingOfFirstLine;

            // The blanking-mode combo boxes read ShadowEhancedMode from the _extendProperty field,
            // like the dynamic power-saving rows near the top, rather than from the parameter.
            // Each colour's mode goes to its own combo box.
            SetComBoxControlValue(comboBoxWithTooltip_BlankingModeR, _extendProperty.RedProperty.ShadowEhancedMode);
            SetComBoxControlValue(comboBoxWithTooltip_BlankingModeG, _extendProperty.GreenProperty.ShadowEhancedMode);
            SetComBoxControlValue(comboBoxWithTooltip_BlankingModeB, _extendProperty.BlueProperty.ShadowEhancedMode);

            // ShadowTimeOpen uses one check box fed from the red sub-object, like the other single
            // boxes on this page.
            checkBox_ShadowTimeOpen.Checked = extendProperty.RedProperty.ShadowTimeOpen;
            // The general ablation settings come in four trios: D intensity, D level, L intensity
            // and L level, each filled R, G, B from the matching sub-object.
            SetNumericUpDownControlValue(numericUpDown_GeneralDIntensityOfAblationR, extendProperty.RedProperty.GeneralDIntensityOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralDIntensityOfAblationG, extendProperty.GreenProperty.GeneralDIntensityOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralDIntensityOfAblationB, extendProperty.BlueProperty.GeneralDIntensityOfAblation);
            // D level of ablation follows D intensity; both values are copied as they are, with no
            // check between them in this method.
            SetNumericUpDownControlValue(numericUpDown_GeneralDLevelOfAblationR, extendProperty.RedProperty.GeneralDLevelOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralDLevelOfAblationG, extendProperty.GreenProperty.GeneralDLevelOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralDLevelOfAblationB, extendProperty.BlueProperty.GeneralDLevelOfAblation);
            // The L intensity of ablation trio begins the L half of the general ablation settings.
            SetNumericUpDownControlValue(numericUpDown_GeneralLIntensityOfAblationR, extendProperty.RedProperty.GeneralLIntensityOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralLIntensityOfAblationG, extendProperty.GreenProperty.GeneralLIntensityOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralLIntensityOfAblationB, extendProperty.BlueProperty.GeneralLIntensityOfAblation);
            // The L level of ablation trio closes the general ablation group.
            SetNumericUpDownControlValue(numericUpDown_GeneralLLevelOfAblationR, extendProperty.RedProperty.GeneralLLevelOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralLLevelOfAblationG, extendProperty.GreenProperty.GeneralLLevelOfAblation);
            SetNumericUpDownControlValue(numericUpDown_GeneralLLevelOfAblationB, extendProperty.BlueProperty.GeneralLLevelOfAblation);
            // First-line light-or-dark settings repeat the same four-trio layout, D intensity, D
            // level, L intensity, L level, giving 12 controls.
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_IntensityR, extendProperty.RedProperty.FirstLineLightOrDark_D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_IntensityG, extendProperty.GreenProperty.FirstLineLightOrDark_D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_IntensityB, extendProperty.BlueProperty.FirstLineLightOrDark_D_Intensity);
            // The first-line D level trio reads FirstLineLightOrDark_D_Level from each colour.
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_LevelR, extendProperty.RedProperty.FirstLineLightOrDark_D_Level);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_LevelG, extendProperty.GreenProperty.FirstLineLightOrDark_D_Level);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_D_LevelB, extendProperty.BlueProperty.FirstLineLightOrDark_D_Level);
            // The first-line L intensity trio follows, read per colour.
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_IntensityR, extendProperty.RedProperty.FirstLineLightOrDark_L_Intensity);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_IntensityG, extendProperty.GreenProperty.FirstLineLightOrDark_L_Intensity);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_IntensityB, extendProperty.BlueProperty.FirstLineLightOrDark_L_Intensity);
            // The first-line L level trio ends this group.
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_LevelR, extendProperty.RedProperty.FirstLineLightOrDark_L_Level);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_LevelG, extendProperty.GreenProperty.FirstLineLightOrDark_L_Level);
            SetNumericUpDownControlValue(numericUpDown_FirstLineLightOrDark_L_LevelB, extendProperty.BlueProperty.FirstLineLightOrDark_L_Level);
            // The predecoupled settings use the same four-trio layout as the first-line group,
            // again 12 controls in all.
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_IntensityR, extendProperty.RedProperty.Predecoupled_D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_IntensityG, extendProperty.GreenProperty.Predecoupled_D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_IntensityB, extendProperty.BlueProperty.Predecoupled_D_Intensity);
            // The predecoupled D level for each colour.
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_LevelR, extendProperty.RedProperty.Predecoupled_D_Level);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_LevelG, extendProperty.GreenProperty.Predecoupled_D_Level);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_D_LevelB, extendProperty.BlueProperty.Predecoupled_D_Level);
            // The predecoupled L intensity for each colour.
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_IntensityR, extendProperty.RedProperty.Predecoupled_L_Intensity);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_IntensityG, extendProperty.GreenProperty.Predecoupled_L_Intensity);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_IntensityB, extendProperty.BlueProperty.Predecoupled_L_Intensity);
            // The predecoupled L level for each colour ends the predecoupled block.
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_LevelR, extendProperty.RedProperty.Predecoupled_L_Level);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_LevelG, extendProperty.GreenProperty.Predecoupled_L_Level);
            SetNumericUpDownControlValue(numericUpDown_Predecoupled_L_LevelB, extendProperty.BlueProperty.Predecoupled_L_Level);
            // The numbered D steps run from 0 to 15, 16 steps in all, and each step has an
            // intensity trio and a level trio. That makes 96 numeric controls, filled here in step
            // order with intensity before level.
            SetNumericUpDownControlValue(numericUpDown_0D_IntensityR, extendProperty.RedProperty.ZeroD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_0D_IntensityG, extendProperty.GreenProperty.ZeroD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_0D_IntensityB, extendProperty.BlueProperty.ZeroD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_0D_LevelR, extendProperty.RedProperty.ZeroD_Level);
            SetNumericUpDownControlValue(numericUpDown_0D_LevelG, extendProperty.GreenProperty.ZeroD_Level);
            SetNumericUpDownControlValue(numericUpDown_0D_LevelB, extendProperty.BlueProperty.ZeroD_Level);
            // Step 1 of the D series; controls are named with digits while properties are spelled
            // out as words, so numericUpDown_1D_IntensityR pairs with OneD_Intensity.
            SetNumericUpDownControlValue(numericUpDown_1D_IntensityR, extendProperty.RedProperty.OneD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1D_IntensityG, extendProperty.GreenProperty.OneD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1D_IntensityB, extendProperty.BlueProperty.OneD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1D_LevelR, extendProperty.RedProperty.OneD_Level);
            SetNumericUpDownControlValue(numericUpDown_1D_LevelG, extendProperty.GreenProperty.OneD_Level);
            SetNumericUpDownControlValue(numericUpDown_1D_LevelB, extendProperty.BlueProperty.OneD_Level);
            // Step 2 of the D series, paired with the TwoD properties.
            SetNumericUpDownControlValue(numericUpDown_2D_IntensityR, extendProperty.RedProperty.TwoD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2D_IntensityG, extendProperty.GreenProperty.TwoD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2D_IntensityB, extendProperty.BlueProperty.TwoD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2D_LevelR, extendProperty.RedProperty.TwoD_Level);
            SetNumericUpDownControlValue(numericUpDown_2D_LevelG, extendProperty.GreenProperty.TwoD_Level);
            SetNumericUpDownControlValue(numericUpDown_2D_LevelB, extendProperty.BlueProperty.TwoD_Level);
            // Step 3 of the D series, paired with the ThreeD properties.
            SetNumericUpDownControlValue(numericUpDown_3D_IntensityR, extendProperty.RedProperty.ThreeD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3D_IntensityG, extendProperty.GreenProperty.ThreeD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3D_IntensityB, extendProperty.BlueProperty.ThreeD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3D_LevelR, extendProperty.RedProperty.ThreeD_Level);
            SetNumericUpDownControlValue(numericUpDown_3D_LevelG, extendProperty.GreenProperty.ThreeD_Level);
            SetNumericUpDownControlValue(numericUpDown_3D_LevelB, extendProperty.BlueProperty.ThreeD_Level);
            // Step 4 of the D series, paired with the FourD properties.
            SetNumericUpDownControlValue(numericUpDown_4D_IntensityR, extendProperty.RedProperty.FourD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4D_IntensityG, extendProperty.GreenProperty.FourD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4D_IntensityB, extendProperty.BlueProperty.FourD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4D_LevelR, extendProperty.RedProperty.FourD_Level);
            SetNumericUpDownControlValue(numericUpDown_4D_LevelG, extendProperty.GreenProperty.FourD_Level);
            SetNumericUpDownControlValue(numericUpDown_4D_LevelB, extendProperty.BlueProperty.FourD_Level);
            // Step 5 of the D series, paired with the FiveD properties.
            SetNumericUpDownControlValue(numericUpDown_5D_IntensityR, extendProperty.RedProperty.FiveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5D_IntensityG, extendProperty.GreenProperty.FiveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5D_IntensityB, extendProperty.BlueProperty.FiveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5D_LevelR, extendProperty.RedProperty.FiveD_Level);
            SetNumericUpDownControlValue(numericUpDown_5D_LevelG, extendProperty.GreenProperty.FiveD_Level);
            SetNumericUpDownControlValue(numericUpDown_5D_LevelB, extendProperty.BlueProperty.FiveD_Level);
            // Step 6 of the D series, paired with the SixD properties.
            SetNumericUpDownControlValue(numericUpDown_6D_IntensityR, extendProperty.RedProperty.SixD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6D_IntensityG, extendProperty.GreenProperty.SixD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6D_IntensityB, extendProperty.BlueProperty.SixD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6D_LevelR, extendProperty.RedProperty.SixD_Level);
            SetNumericUpDownControlValue(numericUpDown_6D_LevelG, extendProperty.GreenProperty.SixD_Level);
            SetNumericUpDownControlValue(numericUpDown_6D_LevelB, extendProperty.BlueProperty.SixD_Level);
            // Step 7 of the D series, paired with the SevenD properties.
            SetNumericUpDownControlValue(numericUpDown_7D_IntensityR, extendProperty.RedProperty.SevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7D_IntensityG, extendProperty.GreenProperty.SevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7D_IntensityB, extendProperty.BlueProperty.SevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7D_LevelR, extendProperty.RedProperty.SevenD_Level);
            SetNumericUpDownControlValue(numericUpDown_7D_LevelG, extendProperty.GreenProperty.SevenD_Level);
            SetNumericUpDownControlValue(numericUpDown_7D_LevelB, extendProperty.BlueProperty.SevenD_Level);
            // Step 8 of the D series, paired with the EightD properties.
            SetNumericUpDownControlValue(numericUpDown_8D_IntensityR, extendProperty.RedProperty.EightD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8D_IntensityG, extendProperty.GreenProperty.EightD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8D_IntensityB, extendProperty.BlueProperty.EightD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8D_LevelR, extendProperty.RedProperty.EightD_Level);
            SetNumericUpDownControlValue(numericUpDown_8D_LevelG, extendProperty.GreenProperty.EightD_Level);
            SetNumericUpDownControlValue(numericUpDown_8D_LevelB, extendProperty.BlueProperty.EightD_Level);
            // Step 9 of the D series, paired with the NineD properties.
            SetNumericUpDownControlValue(numericUpDown_9D_IntensityR, extendProperty.RedProperty.NineD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9D_IntensityG, extendProperty.GreenProperty.NineD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9D_IntensityB, extendProperty.BlueProperty.NineD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9D_LevelR, extendProperty.RedProperty.NineD_Level);
            SetNumericUpDownControlValue(numericUpDown_9D_LevelG, extendProperty.GreenProperty.NineD_Level);
            SetNumericUpDownControlValue(numericUpDown_9D_LevelB, extendProperty.BlueProperty.NineD_Level);
            // Step 10 of the D series, paired with the TenD properties; the digit-to-word pairing
            // continues past ten in the same way.
            SetNumericUpDownControlValue(numericUpDown_10D_IntensityR, extendProperty.RedProperty.TenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10D_IntensityG, extendProperty.GreenProperty.TenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10D_IntensityB, extendProperty.BlueProperty.TenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10D_LevelR, extendProperty.RedProperty.TenD_Level);
            SetNumericUpDownControlValue(numericUpDown_10D_LevelG, extendProperty.GreenProperty.TenD_Level);
            SetNumericUpDownControlValue(numericUpDown_10D_LevelB, extendProperty.BlueProperty.TenD_Level);
            // Step 11 of the D series, paired with the ElevenD properties.
            SetNumericUpDownControlValue(numericUpDown_11D_IntensityR, extendProperty.RedProperty.ElevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11D_IntensityG, extendProperty.GreenProperty.ElevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11D_IntensityB, extendProperty.BlueProperty.ElevenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11D_LevelR, extendProperty.RedProperty.ElevenD_Level);
            SetNumericUpDownControlValue(numericUpDown_11D_LevelG, extendProperty.GreenProperty.ElevenD_Level);
            SetNumericUpDownControlValue(numericUpDown_11D_LevelB, extendProperty.BlueProperty.ElevenD_Level);
            // Step 12 of the D series, paired with the TwelveD properties.
            SetNumericUpDownControlValue(numericUpDown_12D_IntensityR, extendProperty.RedProperty.TwelveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12D_IntensityG, extendProperty.GreenProperty.TwelveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12D_IntensityB, extendProperty.BlueProperty.TwelveD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12D_LevelR, extendProperty.RedProperty.TwelveD_Level);
            SetNumericUpDownControlValue(numericUpDown_12D_LevelG, extendProperty.GreenProperty.TwelveD_Level);
            SetNumericUpDownControlValue(numericUpDown_12D_LevelB, extendProperty.BlueProperty.TwelveD_Level);
            // Step 13 of the D series, paired with the ThirteenD properties.
            SetNumericUpDownControlValue(numericUpDown_13D_IntensityR, extendProperty.RedProperty.ThirteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13D_IntensityG, extendProperty.GreenProperty.ThirteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13D_IntensityB, extendProperty.BlueProperty.ThirteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13D_LevelR, extendProperty.RedProperty.ThirteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_13D_LevelG, extendProperty.GreenProperty.ThirteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_13D_LevelB, extendProperty.BlueProperty.ThirteenD_Level);
            // Step 14 of the D series, paired with the FourteenD properties.
            SetNumericUpDownControlValue(numericUpDown_14D_IntensityR, extendProperty.RedProperty.FourteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14D_IntensityG, extendProperty.GreenProperty.FourteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14D_IntensityB, extendProperty.BlueProperty.FourteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14D_LevelR, extendProperty.RedProperty.FourteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_14D_LevelG, extendProperty.GreenProperty.FourteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_14D_LevelB, extendProperty.BlueProperty.FourteenD_Level);
            // Step 15 is the last D step; there is no step 16 in the D series, unlike the L series
            // below.
            SetNumericUpDownControlValue(numericUpDown_15D_IntensityR, extendProperty.RedProperty.FifteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15D_IntensityG, extendProperty.GreenProperty.FifteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15D_IntensityB, extendProperty.BlueProperty.FifteenD_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15D_LevelR, extendProperty.RedProperty.FifteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_15D_LevelG, extendProperty.GreenProperty.FifteenD_Level);
            SetNumericUpDownControlValue(numericUpDown_15D_LevelB, extendProperty.BlueProperty.FifteenD_Level);
            // The numbered L steps start at 1, not 0, and run to 16, giving 16 steps. Each step
            // has an intensity trio and a level trio, so this block fills another 96 controls.
            SetNumericUpDownControlValue(numericUpDown_1L_IntensityR, extendProperty.RedProperty.OneL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1L_IntensityG, extendProperty.GreenProperty.OneL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1L_IntensityB, extendProperty.BlueProperty.OneL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_1L_LevelR, extendProperty.RedProperty.OneL_Level);
            SetNumericUpDownControlValue(numericUpDown_1L_LevelG, extendProperty.GreenProperty.OneL_Level);
            SetNumericUpDownControlValue(numericUpDown_1L_LevelB, extendProperty.BlueProperty.OneL_Level);
            // Step 2 of the L series, paired with the TwoL properties.
            SetNumericUpDownControlValue(numericUpDown_2L_IntensityR, extendProperty.RedProperty.TwoL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2L_IntensityG, extendProperty.GreenProperty.TwoL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2L_IntensityB, extendProperty.BlueProperty.TwoL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_2L_LevelR, extendProperty.RedProperty.TwoL_Level);
            SetNumericUpDownControlValue(numericUpDown_2L_LevelG, extendProperty.GreenProperty.TwoL_Level);
            SetNumericUpDownControlValue(numericUpDown_2L_LevelB, extendProperty.BlueProperty.TwoL_Level);
            // Step 3 of the L series, paired with the ThreeL properties.
            SetNumericUpDownControlValue(numericUpDown_3L_IntensityR, extendProperty.RedProperty.ThreeL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3L_IntensityG, extendProperty.GreenProperty.ThreeL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3L_IntensityB, extendProperty.BlueProperty.ThreeL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_3L_LevelR, extendProperty.RedProperty.ThreeL_Level);
            SetNumericUpDownControlValue(numericUpDown_3L_LevelG, extendProperty.GreenProperty.ThreeL_Level);
            SetNumericUpDownControlValue(numericUpDown_3L_LevelB, extendProperty.BlueProperty.ThreeL_Level);
            // Step 4 of the L series, paired with the FourL properties.
            SetNumericUpDownControlValue(numericUpDown_4L_IntensityR, extendProperty.RedProperty.FourL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4L_IntensityG, extendProperty.GreenProperty.FourL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4L_IntensityB, extendProperty.BlueProperty.FourL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_4L_LevelR, extendProperty.RedProperty.FourL_Level);
            SetNumericUpDownControlValue(numericUpDown_4L_LevelG, extendProperty.GreenProperty.FourL_Level);
            SetNumericUpDownControlValue(numericUpDown_4L_LevelB, extendProperty.BlueProperty.FourL_Level);
            // Step 5 of the L series, paired with the FiveL properties.
            SetNumericUpDownControlValue(numericUpDown_5L_IntensityR, extendProperty.RedProperty.FiveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5L_IntensityG, extendProperty.GreenProperty.FiveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5L_IntensityB, extendProperty.BlueProperty.FiveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_5L_LevelR, extendProperty.RedProperty.FiveL_Level);
            SetNumericUpDownControlValue(numericUpDown_5L_LevelG, extendProperty.GreenProperty.FiveL_Level);
            SetNumericUpDownControlValue(numericUpDown_5L_LevelB, extendProperty.BlueProperty.FiveL_Level);
            // Step 6 of the L series, paired with the SixL properties.
            SetNumericUpDownControlValue(numericUpDown_6L_IntensityR, extendProperty.RedProperty.SixL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6L_IntensityG, extendProperty.GreenProperty.SixL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6L_IntensityB, extendProperty.BlueProperty.SixL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_6L_LevelR, extendProperty.RedProperty.SixL_Level);
            SetNumericUpDownControlValue(numericUpDown_6L_LevelG, extendProperty.GreenProperty.SixL_Level);
            SetNumericUpDownControlValue(numericUpDown_6L_LevelB, extendProperty.BlueProperty.SixL_Level);
            // Step 7 of the L series, paired with the SevenL properties.
            SetNumericUpDownControlValue(numericUpDown_7L_IntensityR, extendProperty.RedProperty.SevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7L_IntensityG, extendProperty.GreenProperty.SevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7L_IntensityB, extendProperty.BlueProperty.SevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_7L_LevelR, extendProperty.RedProperty.SevenL_Level);
            SetNumericUpDownControlValue(numericUpDown_7L_LevelG, extendProperty.GreenProperty.SevenL_Level);
            SetNumericUpDownControlValue(numericUpDown_7L_LevelB, extendProperty.BlueProperty.SevenL_Level);
            // Step 8 of the L series, paired with the EightL properties.
            SetNumericUpDownControlValue(numericUpDown_8L_IntensityR, extendProperty.RedProperty.EightL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8L_IntensityG, extendProperty.GreenProperty.EightL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8L_IntensityB, extendProperty.BlueProperty.EightL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_8L_LevelR, extendProperty.RedProperty.EightL_Level);
            SetNumericUpDownControlValue(numericUpDown_8L_LevelG, extendProperty.GreenProperty.EightL_Level);
            SetNumericUpDownControlValue(numericUpDown_8L_LevelB, extendProperty.BlueProperty.EightL_Level);
            // Step 9 of the L series, paired with the NineL properties.
            SetNumericUpDownControlValue(numericUpDown_9L_IntensityR, extendProperty.RedProperty.NineL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9L_IntensityG, extendProperty.GreenProperty.NineL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9L_IntensityB, extendProperty.BlueProperty.NineL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_9L_LevelR, extendProperty.RedProperty.NineL_Level);
            SetNumericUpDownControlValue(numericUpDown_9L_LevelG, extendProperty.GreenProperty.NineL_Level);
            SetNumericUpDownControlValue(numericUpDown_9L_LevelB, extendProperty.BlueProperty.NineL_Level);
            // Step 10 of the L series, paired with the TenL properties.
            SetNumericUpDownControlValue(numericUpDown_10L_IntensityR, extendProperty.RedProperty.TenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10L_IntensityG, extendProperty.GreenProperty.TenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10L_IntensityB, extendProperty.BlueProperty.TenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_10L_LevelR, extendProperty.RedProperty.TenL_Level);
            SetNumericUpDownControlValue(numericUpDown_10L_LevelG, extendProperty.GreenProperty.TenL_Level);
            SetNumericUpDownControlValue(numericUpDown_10L_LevelB, extendProperty.BlueProperty.TenL_Level);
            // Step 11 of the L series, paired with the ElevenL properties.
            SetNumericUpDownControlValue(numericUpDown_11L_IntensityR, extendProperty.RedProperty.ElevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11L_IntensityG, extendProperty.GreenProperty.ElevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11L_IntensityB, extendProperty.BlueProperty.ElevenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_11L_LevelR, extendProperty.RedProperty.ElevenL_Level);
            SetNumericUpDownControlValue(numericUpDown_11L_LevelG, extendProperty.GreenProperty.ElevenL_Level);
            SetNumericUpDownControlValue(numericUpDown_11L_LevelB, extendProperty.BlueProperty.ElevenL_Level);
            // Step 12 of the L series, paired with the TwelveL properties.
            SetNumericUpDownControlValue(numericUpDown_12L_IntensityR, extendProperty.RedProperty.TwelveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12L_IntensityG, extendProperty.GreenProperty.TwelveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12L_IntensityB, extendProperty.BlueProperty.TwelveL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_12L_LevelR, extendProperty.RedProperty.TwelveL_Level);
            SetNumericUpDownControlValue(numericUpDown_12L_LevelG, extendProperty.GreenProperty.TwelveL_Level);
            SetNumericUpDownControlValue(numericUpDown_12L_LevelB, extendProperty.BlueProperty.TwelveL_Level);
            // Step 13 of the L series, paired with the ThirteenL properties.
            SetNumericUpDownControlValue(numericUpDown_13L_IntensityR, extendProperty.RedProperty.ThirteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13L_IntensityG, extendProperty.GreenProperty.ThirteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13L_IntensityB, extendProperty.BlueProperty.ThirteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_13L_LevelR, extendProperty.RedProperty.ThirteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_13L_LevelG, extendProperty.GreenProperty.ThirteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_13L_LevelB, extendProperty.BlueProperty.ThirteenL_Level);
            // Step 14 of the L series, paired with the FourteenL properties.
            SetNumericUpDownControlValue(numericUpDown_14L_IntensityR, extendProperty.RedProperty.FourteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14L_IntensityG, extendProperty.GreenProperty.FourteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14L_IntensityB, extendProperty.BlueProperty.FourteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_14L_LevelR, extendProperty.RedProperty.FourteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_14L_LevelG, extendProperty.GreenProperty.FourteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_14L_LevelB, extendProperty.BlueProperty.FourteenL_Level);
            // Step 15 of the L series, paired with the FifteenL properties.
            SetNumericUpDownControlValue(numericUpDown_15L_IntensityR, extendProperty.RedProperty.FifteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15L_IntensityG, extendProperty.GreenProperty.FifteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15L_IntensityB, extendProperty.BlueProperty.FifteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_15L_LevelR, extendProperty.RedProperty.FifteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_15L_LevelG, extendProperty.GreenProperty.FifteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_15L_LevelB, extendProperty.BlueProperty.FifteenL_Level);
            // Step 16 exists only in the L series; the D series above stops at 15.
            SetNumericUpDownControlValue(numericUpDown_16L_IntensityR, extendProperty.RedProperty.SixteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_16L_IntensityG, extendProperty.GreenProperty.SixteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_16L_IntensityB, extendProperty.BlueProperty.SixteenL_Intensity);
            SetNumericUpDownControlValue(numericUpDown_16L_LevelR, extendProperty.RedProperty.SixteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_16L_LevelG, extendProperty.GreenProperty.SixteenL_Level);
            SetNumericUpDownControlValue(numericUpDown_16L_LevelB, extendProperty.BlueProperty.SixteenL_Level);
            // The DL_T values run from 0 to 16, which is 17 steps of one trio each, giving 51
            // controls. Unlike the D and L series, each step has a single value per colour rather
            // than an intensity and a level.
            SetNumericUpDownControlValue(numericUpDown_0DL_TR, extendProperty.RedProperty.ZeroDL_T);
            SetNumericUpDownControlValue(numericUpDown_0DL_TG, extendProperty.GreenProperty.ZeroDL_T);
            SetNumericUpDownControlValue(numericUpDown_0DL_TB, extendProperty.BlueProperty.ZeroDL_T);
            // Step 1 of the DL_T series, paired with OneDL_T.
            SetNumericUpDownControlValue(numericUpDown_1DL_TR, extendProperty.RedProperty.OneDL_T);
            SetNumericUpDownControlValue(numericUpDown_1DL_TG, extendProperty.GreenProperty.OneDL_T);
            SetNumericUpDownControlValue(numericUpDown_1DL_TB, extendProperty.BlueProperty.OneDL_T);
            // Step 2 of the DL_T series, paired with TwoDL_T.
            SetNumericUpDownControlValue(numericUpDown_2DL_TR, extendProperty.RedProperty.TwoDL_T);
            SetNumericUpDownControlValue(numericUpDown_2DL_TG, extendProperty.GreenProperty.TwoDL_T);
            SetNumericUpDownControlValue(numericUpDown_2DL_TB, extendProperty.BlueProperty.TwoDL_T);
            // Step 3 of the DL_T series, paired with ThreeDL_T.
            SetNumericUpDownControlValue(numericUpDown_3DL_TR, extendProperty.RedProperty.ThreeDL_T);
            SetNumericUpDownControlValue(numericUpDown_3DL_TG, extendProperty.GreenProperty.ThreeDL_T);
            SetNumericUpDownControlValue(numericUpDown_3DL_TB, extendProperty.BlueProperty.ThreeDL_T);
            // Step 4 of the DL_T series, paired with FourDL_T.
            SetNumericUpDownControlValue(numericUpDown_4DL_TR, extendProperty.RedProperty.FourDL_T);
            SetNumericUpDownControlValue(numericUpDown_4DL_TG, extendProperty.GreenProperty.FourDL_T);
            SetNumericUpDownControlValue(numericUpDown_4DL_TB, extendProperty.BlueProperty.FourDL_T);
            // Step 5 of the DL_T series, paired with FiveDL_T.
            SetNumericUpDownControlValue(numericUpDown_5DL_TR, extendProperty.RedProperty.FiveDL_T);
            SetNumericUpDownControlValue(numericUpDown_5DL_TG, extendProperty.GreenProperty.FiveDL_T);
            SetNumericUpDownControlValue(numericUpDown_5DL_TB, extendProperty.BlueProperty.FiveDL_T);
            // Step 6 of the DL_T series, paired with SixDL_T.
            SetNumericUpDownControlValue(numericUpDown_6DL_TR, extendProperty.RedProperty.SixDL_T);
            SetNumericUpDownControlValue(numericUpDown_6DL_TG, extendProperty.GreenProperty.SixDL_T);
            SetNumericUpDownControlValue(numericUpDown_6DL_TB, extendProperty.BlueProperty.SixDL_T);
            // Step 7 of the DL_T series, paired with SevenDL_T.
            SetNumericUpDownControlValue(numericUpDown_7DL_TR, extendProperty.RedProperty.SevenDL_T);
            SetNumericUpDownControlValue(numericUpDown_7DL_TG, extendProperty.GreenProperty.SevenDL_T);
            SetNumericUpDownControlValue(numericUpDown_7DL_TB, extendProperty.BlueProperty.SevenDL_T);
            // Step 8 of the DL_T series, paired with EightDL_T.
            SetNumericUpDownControlValue(numericUpDown_8DL_TR, extendProperty.RedProperty.EightDL_T);
            SetNumericUpDownControlValue(numericUpDown_8DL_TG, extendProperty.GreenProperty.EightDL_T);
            SetNumericUpDownControlValue(numericUpDown_8DL_TB, extendProperty.BlueProperty.EightDL_T);
            // Step 9 of the DL_T series, paired with NineDL_T.
            SetNumericUpDownControlValue(numericUpDown_9DL_TR, extendProperty.RedProperty.NineDL_T);
            SetNumericUpDownControlValue(numericUpDown_9DL_TG, extendProperty.GreenProperty.NineDL_T);
            SetNumericUpDownControlValue(numericUpDown_9DL_TB, extendProperty.BlueProperty.NineDL_T);
            // Step 10 of the DL_T series, paired with TenDL_T.
            SetNumericUpDownControlValue(numericUpDown_10DL_TR, extendProperty.RedProperty.TenDL_T);
            SetNumericUpDownControlValue(numericUpDown_10DL_TG, extendProperty.GreenProperty.TenDL_T);
            SetNumericUpDownControlValue(numericUpDown_10DL_TB, extendProperty.BlueProperty.TenDL_T);
            // Step 11 of the DL_T series, paired with ElevenDL_T.
            SetNumericUpDownControlValue(numericUpDown_11DL_TR, extendProperty.RedProperty.ElevenDL_T);
            SetNumericUpDownControlValue(numericUpDown_11DL_TG, extendProperty.GreenProperty.ElevenDL_T);
            SetNumericUpDownControlValue(numericUpDown_11DL_TB, extendProperty.BlueProperty.ElevenDL_T);
            // Step 12 of the DL_T series, paired with TwelveDL_T.
            SetNumericUpDownControlValue(numericUpDown_12DL_TR, extendProperty.RedProperty.TwelveDL_T);
            SetNumericUpDownControlValue(numericUpDown_12DL_TG, extendProperty.GreenProperty.TwelveDL_T);
            SetNumericUpDownControlValue(numericUpDown_12DL_TB, extendProperty.BlueProperty.TwelveDL_T);
            // Step 13 of the DL_T series, paired with ThirteenDL_T.
            SetNumericUpDownControlValue(numericUpDown_13DL_TR, extendProperty.RedProperty.ThirteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_13DL_TG, extendProperty.GreenProperty.ThirteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_13DL_TB, extendProperty.BlueProperty.ThirteenDL_T);
            // Step 14 of the DL_T series, paired with FourteenDL_T.
            SetNumericUpDownControlValue(numericUpDown_14DL_TR, extendProperty.RedProperty.FourteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_14DL_TG, extendProperty.GreenProperty.FourteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_14DL_TB, extendProperty.BlueProperty.FourteenDL_T);
            // Step 15 of the DL_T series, paired with FifteenDL_T.
            SetNumericUpDownControlValue(numericUpDown_15DL_TR, extendProperty.RedProperty.FifteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_15DL_TG, extendProperty.GreenProperty.FifteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_15DL_TB, extendProperty.BlueProperty.FifteenDL_T);
            // Step 16 closes the DL_T series, so it spans 0 to 16 and covers one more step than
            // either the D or the L series.
            SetNumericUpDownControlValue(numericUpDown_16DL_TR, extendProperty.RedProperty.SixteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_16DL_TG, extendProperty.GreenProperty.SixteenDL_T);
            SetNumericUpDownControlValue(numericUpDown_16DL_TB, extendProperty.BlueProperty.SixteenDL_T);
            // The unnumbered D intensity and D level trios stand apart from the numbered D steps
            // and are read from their own D_Intensity and D_Level properties.
            SetNumericUpDownControlValue(numericUpDown_D_IntensityR, extendProperty.RedProperty.D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_D_IntensityG, extendProperty.GreenProperty.D_Intensity);
            SetNumericUpDownControlValue(numericUpDown_D_IntensityB, extendProperty.BlueProperty.D_Intensity);
            // The unnumbered D level for each colour follows its intensity.
            SetNumericUpDownControlValue(numericUpDown_D_LevelR, extendProperty.RedProperty.D_Level);
            SetNumericUpDownControlValue(numericUpDown_D_LevelG, extendProperty.GreenProperty.D_Level);
            SetNumericUpDownControlValue(numericUpDown_D_LevelB, extendProperty.BlueProperty.D_Level);
            // The grey-related settings start here: low and high setpoints, each followed by a
            // bias adjustment, plus a middle bias adjustment. All of them are per colour.
            SetNumericUpDownControlValue(numericUpDown_LowAshSetpointR, extendProperty.RedProperty.LowAshSetpoint);
            SetNumericUpDownControlValue(numericUpDown_LowAshSetpointG, extendProperty.GreenProperty.LowAshSetpoint);
            SetNumericUpDownControlValue(numericUpDown_LowAshSetpointB, extendProperty.BlueProperty.LowAshSetpoint);
            // The low grey bias adjustment trio follows the low setpoint it sits beside on the
            // page.
            SetNumericUpDownControlValue(numericUpDown_LowGreyBiasAdjustmentR, extendProperty.RedProperty.LowGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_LowGreyBiasAdjustmentG, extendProperty.GreenProperty.LowGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_LowGreyBiasAdjustmentB, extendProperty.BlueProperty.LowGreyBiasAdjustment);
            // The high setpoint trio; this method does not compare it with the low setpoint, so
            // their relative order is not enforced here.
            SetNumericUpDownControlValue(numericUpDown_HighAshSetpointR, extendProperty.RedProperty.HighAshSetpoint);
            SetNumericUpDownControlValue(numericUpDown_HighAshSetpointG, extendProperty.GreenProperty.HighAshSetpoint);
            SetNumericUpDownControlValue(numericUpDown_HighAshSetpointB, extendProperty.BlueProperty.HighAshSetpoint);
            // The high grey bias adjustment for each colour.
            SetNumericUpDownControlValue(numericUpDown_HighGreyBiasAdjustmentR, extendProperty.RedProperty.HighGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_HighGreyBiasAdjustmentG, extendProperty.GreenProperty.HighGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_HighGreyBiasAdjustmentB, extendProperty.BlueProperty.HighGreyBiasAdjustment);
            // The middle grey bias adjustment is filled after the high one, although no setpoint
            // of its own is shown for it.
            SetNumericUpDownControlValue(numericUpDown_MiddleGreyBiasAdjustmentR, extendProperty.RedProperty.MiddleGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_MiddleGreyBiasAdjustmentG, extendProperty.GreenProperty.MiddleGreyBiasAdjustment);
            SetNumericUpDownControlValue(numericUpDown_MiddleGreyBiasAdjustmentB, extendProperty.BlueProperty.MiddleGreyBiasAdjustment);
            // The high-brush unit trio begins the high-brush settings.
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitR, extendProperty.RedProperty.HighBrushUnit);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitG, extendProperty.GreenProperty.HighBrushUnit);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitB, extendProperty.BlueProperty.HighBrushUnit);
            // GreyingHighBrush uses one shared control fed from the red sub-object, so only the
            // red value appears on this page.
            SetNumericUpDownControlValue(numericUpDown_GreyingHighBrush, extendProperty.RedProperty.GreyingHighBrush);
            // The off-colour adjustment is per colour, with three controls.
            SetNumericUpDownControlValue(numericUpDown_OffColourAdjustmentR, extendProperty.RedProperty.OffColourAdjustment);
            SetNumericUpDownControlValue(numericUpDown_OffColourAdjustmentG, extendProperty.GreenProperty.OffColourAdjustment);
            SetNumericUpDownControlValue(numericUpDown_OffColourAdjustmentB, extendProperty.BlueProperty.OffColourAdjustment);
            // The high-brush compensation for dusting is also per colour.
            SetNumericUpDownControlValue(numericUpDown_HighBrushCompensationForDustingR, extendProperty.RedProperty.HighBrushCompensationForDusting);
            SetNumericUpDownControlValue(numericUpDown_HighBrushCompensationForDustingG, extendProperty.GreenProperty.HighBrushCompensationForDusting);
            SetNumericUpDownControlValue(numericUpDown_HighBrushCompensationForDustingB, extendProperty.BlueProperty.HighBrushCompensationForDusting);
            // Advanced mode is a single check box driven by the red sub-object's flag, like the
            // other shared boxes on this page.
            checkBox_AdvancedMode.Checked = extendProperty.RedProperty.AdvancedMode;
            // High-brush unit settings One to Seven mirror the earlier unit-setting block: seven
            // rows of R, G and B, which is 21 controls in all.
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingOneR, extendProperty.RedProperty.HighBrushUnitSettingOne);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingOneG, extendProperty.GreenProperty.HighBrushUnitSettingOne);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingOneB, extendProperty.BlueProperty.HighBrushUnitSettingOne);

            // High-brush unit setting rows two to four keep the same R, G, B order as row one.
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingTwoR, extendProperty.RedProperty.HighBrushUnitSettingTwo);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingTwoG, extendProperty.GreenProperty.HighBrushUnitSettingTwo);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingTwoB, extendProperty.BlueProperty.HighBrushUnitSettingTwo);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingThreeR, extendProperty.RedProperty.HighBrushUnitSettingThree);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingThreeG, extendProperty.GreenProperty.HighBrushUnitSettingThree);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingThreeB, extendProperty.BlueProperty.HighBrushUnitSettingThree);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFourR, extendProperty.RedProperty.HighBrushUnitSettingFour);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFourG, extendProperty.GreenProperty.HighBrushUnitSettingFour);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFourB, extendProperty.BlueProperty.HighBrushUnitSettingFour);
            // Rows five and six continue the high-brush pattern unchanged.
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFiveR, extendProperty.RedProperty.HighBrushUnitSettingFive);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFiveG, extendProperty.GreenProperty.HighBrushUnitSettingFive);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingFiveB, extendProperty.BlueProperty.HighBrushUnitSettingFive);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSixR, extendProperty.RedProperty.HighBrushUnitSettingSix);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSixG, extendProperty.GreenProperty.HighBrushUnitSettingSix);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSixB, extendProperty.BlueProperty.HighBrushUnitSettingSix);
            // Row seven closes the high-brush unit settings, matching the seven rows of the plain
            // unit-setting block.
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSevenR, extendProperty.RedProperty.HighBrushUnitSettingSeven);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSevenG, extendProperty.GreenProperty.HighBrushUnitSettingSeven);
            SetNumericUpDownControlValue(numericUpDown_HighBrushUnitSettingSevenB, extendProperty.BlueProperty.HighBrushUnitSettingSeven);

            // The gain values sit on the top-level object rather than on the colour sub-objects
            // and are handed to the gain control in a single call, red, green, blue, as the last
            // step of the refresh.
            uC_ChipCurrentGain1.SetCurrentGain(extendProperty.RedGain, extendProperty.GreenGain, extendProperty.BlueGain);
        }
    }
}
