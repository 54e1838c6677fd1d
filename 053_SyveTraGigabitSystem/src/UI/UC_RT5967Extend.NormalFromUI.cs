/*
 * Copies what this user control's check boxes, combo boxes and numeric up-downs currently show
 * into a ChipRT5977RGBVExtendProperty. The values go into its RedProperty, GreenProperty and
 * BlueProperty channel objects, and three current gains go onto the parent object. Data moves one
 * way: controls are read, the target is written, and nothing is returned or written back to the
 * form. Most settings have one control per channel, with an R, G or B suffix. A few settings use
 * one control whose value is copied into all three channels. The caller owns the target and must
 * supply it with all three channel objects already created, because the method never creates them.
 */
#region

using System.Windows.Forms;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;

#endregion

namespace SyveTra.GigabitSystem.UI {
	public partial class UC_RT5967Extend:UC_ChipExtendBase {
		#region 保存属性

		/// <summary>
		/// 获取普通显示参数
		/// </summary>
		/// <param name="extendProperty">扩展属性类</param>
		private void GetNormalFromUI(ChipRT5977RGBVExtendProperty extendProperty)
		{
			// Each channel object is dereferenced below, so all four references are tested before
			// the first write. Because the check comes first, a null anywhere leaves the target
			// untouched rather than half filled.
			if(extendProperty == null || extendProperty.RedProperty == null || extendProperty.GreenProperty == null || extendProperty.BlueProperty == null)
			{
				// The early exit gives no signal, and the return type is void. A caller cannot
				// tell from the call whether anything was copied and has to inspect the object if
				// that matters.
				return;
			}
			// A chained assignment takes its value from the rightmost operand. In C# the result of
			// each assignment is the value assigned, not a fresh read of the property getter, so
			// all three channels receive exactly the Checked state of the one shared check box.
			// The same one-control-for-three-channels form is used for
			// PerformsOpenCircuitDetection, LEDBadSpotDetectionModeBetweenOpenAndShortCircuit,
			// ShadowEliminationTime, ShadowTimeOpen, GreyingHighBrush and AdvancedMode. These
			// seven are the only settings that the channels cannot hold separately.
			extendProperty.RedProperty.BlackScreenPowerSaving = extendProperty.GreenProperty.BlackScreenPowerSaving = extendProperty.BlueProperty.BlackScreenPowerSaving = checkBox_BlackScreenPowerSaving.Checked;
			// SelectedIndex counts from zero in list order, so the stored level is the position of
			// the chosen entry, not its text. Picking the third entry stores 2, and reordering or
			// inserting items in the combo box changes what is saved. With nothing selected
			// SelectedIndex is -1, and under C#'s default unchecked conversion (byte)-1 becomes
			// 255.
			extendProperty.RedProperty.DynamicPowerSavingLevel = (byte)comboBoxWithTooltip_DynamicPowerSavingLevelR.SelectedIndex;
			// Green and blue each read their own combo box, so the three channels can carry
			// different levels. The same position-to-byte rule applies to each of them.
			extendProperty.GreenProperty.DynamicPowerSavingLevel = (byte)comboBoxWithTooltip_DynamicPowerSavingLevelG.SelectedIndex;
			// These three combo boxes and the BlankingMode combo boxes further down are the only
			// index-based inputs. Every other byte field is taken from a NumericUpDown value.
			extendProperty.BlueProperty.DynamicPowerSavingLevel = (byte)comboBoxWithTooltip_DynamicPowerSavingLevelB.SelectedIndex;
			// DynamicPowerSavingTime
			extendProperty.RedProperty.DynamicPowerSavingTime = (byte)numericUpDown_DynamicPowerSavingTimeR.Value;
			// NumericUpDown.Value is a decimal. The explicit cast to byte drops any fraction
			// toward zero, so 12.9 is stored as 12. For a value outside 0 to 255 the cast throws
			// OverflowException instead of wrapping, whatever the checked or unchecked context.
			// The control's Minimum, Maximum and DecimalPlaces therefore decide whether a line
			// like this can fail.
			extendProperty.GreenProperty.DynamicPowerSavingTime = (byte)numericUpDown_DynamicPowerSavingTimeG.Value;
			// No dependency between a flag and the values near it is applied here. The time is
			// copied as shown even when the power-saving check box is clear, and the same holds
			// for every enable flag in this method.
			extendProperty.BlueProperty.DynamicPowerSavingTime = (byte)numericUpDown_DynamicPowerSavingTimeB.Value;
			// CompensationGrade
			extendProperty.RedProperty.CompensationGrade = (byte)numericUpDown_CompensationGradeR.Value;
			// CompensationGrade is stored separately per channel. Giving all three channels the
			// same grade means setting three controls to the same number; nothing here copies one
			// channel into another.
			extendProperty.GreenProperty.CompensationGrade = (byte)numericUpDown_CompensationGradeG.Value;
			// The blue value comes only from the B-suffixed control. The suffix in a control name
			// is the only thing that ties a value to a channel.
			extendProperty.BlueProperty.CompensationGrade = (byte)numericUpDown_CompensationGradeB.Value;
			// OpenCurrentHalved
			extendProperty.RedProperty.CurrentHalved = checkBox_OpenCurrentHalvedR.Checked;
			// The heading above reads OpenCurrentHalved, but the property written is
			// CurrentHalved, while the controls keep the OpenCurrentHalved name. Checked is true
			// for both the Checked and the Indeterminate states of a WinForms check box, so only a
			// cleared box stores false.
			extendProperty.GreenProperty.CurrentHalved = checkBox_OpenCurrentHalvedG.Checked;
			extendProperty.BlueProperty.CurrentHalved = checkBox_OpenCurrentHalvedB.Checked;
			// TurningVoltage
			extendProperty.RedProperty.TurningVoltage = (byte)numericUpDown_TurningVoltageR.Value;
			// TurningVoltage is a byte per channel, so its controls are limited by the same 0 to
			// 255 cast rule as the other numeric fields.
			extendProperty.GreenProperty.TurningVoltage = (byte)numericUpDown_TurningVoltageG.Value;
			// Any exception from a cast stops the method at that point. Everything assigned before
			// it stays in place, so an out-of-range control partway down leaves the target holding
			// a mix of new values and whatever it held before.
			extendProperty.BlueProperty.TurningVoltage = (byte)numericUpDown_TurningVoltageB.Value;
			// CurrentSegmentation
			extendProperty.RedProperty.CurrentSegmentation = (byte)numericUpDown_CurrentSegmentationR.Value;
			// CurrentSegmentation is copied as a whole number; a fractional value shown in the
			// control is truncated by the cast, so 3.5 is saved as 3.
			extendProperty.GreenProperty.CurrentSegmentation = (byte)numericUpDown_CurrentSegmentationG.Value;
			extendProperty.BlueProperty.CurrentSegmentation = (byte)numericUpDown_CurrentSegmentationB.Value;
			// UnitSettingOne
			extendProperty.RedProperty.UnitSettingOne = (byte)numericUpDown_UnitSettingOneR.Value;
			// UnitSettingOne through UnitSettingSeven form a seven-entry series per channel, each
			// entry read from its own control. For example, numericUpDown_UnitSettingThreeG feeds
			// GreenProperty.UnitSettingThree.
			extendProperty.GreenProperty.UnitSettingOne = (byte)numericUpDown_UnitSettingOneG.Value;
			extendProperty.BlueProperty.UnitSettingOne = (byte)numericUpDown_UnitSettingOneB.Value;
			// UnitSettingTwo
			extendProperty.RedProperty.UnitSettingTwo = (byte)numericUpDown_UnitSettingTwoR.Value;
			// The series is written entry by entry across all three channels, rather than channel
			// by channel. Each line still touches exactly one property of one channel.
			extendProperty.GreenProperty.UnitSettingTwo = (byte)numericUpDown_UnitSettingTwoG.Value;
			extendProperty.BlueProperty.UnitSettingTwo = (byte)numericUpDown_UnitSettingTwoB.Value;
			// UnitSettingThree
			extendProperty.RedProperty.UnitSettingThree = (byte)numericUpDown_UnitSettingThreeR.Value;
			extendProperty.GreenProperty.UnitSettingThree = (byte)numericUpDown_UnitSettingThreeG.Value;
			extendProperty.BlueProperty.UnitSettingThree = (byte)numericUpDown_UnitSettingThreeB.Value;
			// UnitSettingFour
			extendProperty.RedProperty.UnitSettingFour = (byte)numericUpDown_UnitSettingFourR.Value;
			extendProperty.GreenProperty.UnitSettingFour = (byte)numericUpDown_UnitSettingFourG.Value;
			extendProperty.BlueProperty.UnitSettingFour = (byte)numericUpDown_UnitSettingFourB.Value;
			// UnitSettingFive
			extendProperty.RedProperty.UnitSettingFive = (byte)numericUpDown_UnitSettingFiveR.Value;
			extendProperty.GreenProperty.UnitSettingFive = (byte)numericUpDown_UnitSettingFiveG.Value;
			// Values do not spread across channels. If the green UnitSettingFive control shows 40
			// and the red one shows 0, GreenProperty.UnitSettingFive becomes 40 and
			// RedProperty.UnitSettingFive becomes 0.
			extendProperty.BlueProperty.UnitSettingFive = (byte)numericUpDown_UnitSettingFiveB.Value;
			// UnitSettingSix
			extendProperty.RedProperty.UnitSettingSix = (byte)numericUpDown_UnitSettingSixR.Value;
			extendProperty.GreenProperty.UnitSettingSix = (byte)numericUpDown_UnitSettingSixG.Value;
			extendProperty.BlueProperty.UnitSettingSix = (byte)numericUpDown_UnitSettingSixB.Value;
			// UnitSettingSeven
			extendProperty.RedProperty.UnitSettingSeven = (byte)numericUpDown_UnitSettingSevenR.Value;
			extendProperty.GreenProperty.UnitSettingSeven = (byte)numericUpDown_UnitSettingSevenG.Value;
			// This is the seventh and last entry of the unit-setting series. A matching
			// seven-entry series for the HighBrushUnitSetting fields is filled near the end of the
			// method.
			extendProperty.BlueProperty.UnitSettingSeven = (byte)numericUpDown_UnitSettingSevenB.Value;
			// OpenCircuitDetectionCurrent
			extendProperty.RedProperty.OpenCircuitDetectionCurrent = (byte)numericUpDown_OpenCircuitDetectionCurrentR.Value;
			extendProperty.GreenProperty.OpenCircuitDetectionCurrent = (byte)numericUpDown_OpenCircuitDetectionCurrentG.Value;
			// The detection current is held per channel, while the flag that turns open-circuit
			// detection on is one shared check box written to all three channels just below.
			extendProperty.BlueProperty.OpenCircuitDetectionCurrent = (byte)numericUpDown_OpenCircuitDetectionCurrentB.Value;
			// OpenCircuitDetectionLevel has no heading of its own and sits under the
			// detection-current heading. It follows the same pattern, with one control per channel
			// and a byte cast.
			extendProperty.RedProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevelR.Value;
			extendProperty.GreenProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevelG.Value;
			extendProperty.BlueProperty.OpenCircuitDetectionLevel = (byte)numericUpDown_OpenCircuitDetectionLevelB.Value;
			// PerformsOpenCircuitDetection
			extendProperty.RedProperty.PerformsOpenCircuitDetection = extendProperty.GreenProperty.PerformsOpenCircuitDetection = extendProperty.BlueProperty.PerformsOpenCircuitDetection = checkBox_PerformsOpenCircuitDetection.Checked;
			// LEDBadSpotDetectionModeBetweenOpenAndShortCircuit
			extendProperty.RedProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit = extendProperty.GreenProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit = extendProperty.BlueProperty.LEDBadSpotDetectionModeBetweenOpenAndShortCircuit = checkBox_LEDBadSpotDetectionModeBetweenOpenAndShortCircuit.Checked;
			// EnergySavingShadowEliminationLevel
			extendProperty.RedProperty.EnergySavingShadowEliminationLevel = (byte)numericUpDown_EnergySavingBlankingGradeR.Value;
			// The property and control names differ here. EnergySavingShadowEliminationLevel is
			// filled from the EnergySavingBlankingGrade up-downs, so a search by property name
			// will not find the controls.
			extendProperty.GreenProperty.EnergySavingShadowEliminationLevel = (byte)numericUpDown_EnergySavingBlankingGradeG.Value;
			// After this level, ShadowEliminationTime is written to all three channels from the
			// single numericUpDownlabel_ShadowEliminationTime control. The level is set per
			// channel, but the time is always shared.
			extendProperty.BlueProperty.EnergySavingShadowEliminationLevel = (byte)numericUpDown_EnergySavingBlankingGradeB.Value;
			// ShadowEliminationTime
			extendProperty.RedProperty.ShadowEliminationTime = extendProperty.GreenProperty.ShadowEliminationTime = extendProperty.BlueProperty.ShadowEliminationTime = (byte)numericUpDownlabel_ShadowEliminationTime.Value;
			// ShadowEhancedModeEn
			extendProperty.RedProperty.ShadowEhancedModeEn = checkBox_BlankEnhanceR.Checked;
			// ShadowEhancedModeEn is filled from the BlankEnhance check boxes, so again the
			// property and control names do not match.
			extendProperty.GreenProperty.ShadowEhancedModeEn = checkBox_BlankEnhanceG.Checked;
			// Each channel's enable flag is copied on its own. A checked red box with cleared
			// green and blue boxes stores true only in RedProperty.
			extendProperty.BlueProperty.ShadowEhancedModeEn = checkBox_BlankEnhanceB.Checked;
			// HighlightingAndShadingOfFirstLine
			extendProperty.RedProperty.HighlightingAndShadingOfFirstLine = checkBox_HighlightingAndShadingOfFirstLineR.Checked;
			extendProperty.GreenProperty.HighlightingAndShadingOfFirstLine = checkBox_HighlightingAndShadingOfFirstLineG.Checked;
			// The first-line flags are per channel, and the FirstLineLightOrDark values further
			// down are copied whether or not the flag for that channel is checked.
			extendProperty.BlueProperty.HighlightingAndShadingOfFirstLine = checkBox_HighlightingAndShadingOfFirstLineB.Checked;
			// ShadowEhancedMode
			extendProperty.RedProperty.ShadowEhancedMode = (byte)comboBoxWithTooltip_BlankingModeR.SelectedIndex;
			// ShadowEhancedMode is taken from the BlankingMode combo boxes by position. The first
			// entry stores 0, the second stores 1, and an empty selection becomes 255 under
			// unchecked conversion.
			extendProperty.GreenProperty.ShadowEhancedMode = (byte)comboBoxWithTooltip_BlankingModeG.SelectedIndex;
			// The blank-enhance flag and this mode are stored independently. A mode index is saved
			// even when the channel's enable box is clear.
			extendProperty.BlueProperty.ShadowEhancedMode = (byte)comboBoxWithTooltip_BlankingModeB.SelectedIndex;
			// ShadowTimeOpen
			extendProperty.RedProperty.ShadowTimeOpen = extendProperty.GreenProperty.ShadowTimeOpen = extendProperty.BlueProperty.ShadowTimeOpen = checkBox_ShadowTimeOpen.Checked;
			// GeneralDIntensityOfAblation
			extendProperty.RedProperty.GeneralDIntensityOfAblation = (byte)numericUpDown_GeneralDIntensityOfAblationR.Value;
			// The General, FirstLineLightOrDark and Predecoupled groups each come in D and L
			// variants, each with an Intensity and a Level. That gives four fields per group per
			// channel, or twelve per channel across the three groups.
			extendProperty.GreenProperty.GeneralDIntensityOfAblation = (byte)numericUpDown_GeneralDIntensityOfAblationG.Value;
			extendProperty.BlueProperty.GeneralDIntensityOfAblation = (byte)numericUpDown_GeneralDIntensityOfAblationB.Value;
			// GeneralDLevelOfAblation
			extendProperty.RedProperty.GeneralDLevelOfAblation = (byte)numericUpDown_GeneralDLevelOfAblationR.Value;
			extendProperty.GreenProperty.GeneralDLevelOfAblation = (byte)numericUpDown_GeneralDLevelOfAblationG.Value;
			extendProperty.BlueProperty.GeneralDLevelOfAblation = (byte)numericUpDown_GeneralDLevelOfAblationB.Value;
			// GeneralLIntensityOfAblation
			extendProperty.RedProperty.GeneralLIntensityOfAblation = (byte)numericUpDown_GeneralLIntensityOfAblationR.Value;
			extendProperty.GreenProperty.GeneralLIntensityOfAblation = (byte)numericUpDown_GeneralLIntensityOfAblationG.Value;
			extendProperty.BlueProperty.GeneralLIntensityOfAblation = (byte)numericUpDown_GeneralLIntensityOfAblationB.Value;
			// GeneralLLevelOfAblation
			extendProperty.RedProperty.GeneralLLevelOfAblation = (byte)numericUpDown_GeneralLLevelOfAblationR.Value;
			extendProperty.GreenProperty.GeneralLLevelOfAblation = (byte)numericUpDown_GeneralLLevelOfAblationG.Value;
			extendProperty.BlueProperty.GeneralLLevelOfAblation = (byte)numericUpDown_GeneralLLevelOfAblationB.Value;
			// FirstLineLightOrDark_D_Intensity
			extendProperty.RedProperty.FirstLineLightOrDark_D_Intensity = (byte)numericUpDown_FirstLineLightOrDark_D_IntensityR.Value;
			// The FirstLineLightOrDark D and L values are copied even when the
			// HighlightingAndShadingOfFirstLine box for the channel is clear. The flag and its
			// parameters are independent fields of the channel object.
			extendProperty.GreenProperty.FirstLineLightOrDark_D_Intensity = (byte)numericUpDown_FirstLineLightOrDark_D_IntensityG.Value;
			extendProperty.BlueProperty.FirstLineLightOrDark_D_Intensity = (byte)numericUpDown_FirstLineLightOrDark_D_IntensityB.Value;
			// FirstLineLightOrDark_D_Level
			extendProperty.RedProperty.FirstLineLightOrDark_D_Level = (byte)numericUpDown_FirstLineLightOrDark_D_LevelR.Value;
			extendProperty.GreenProperty.FirstLineLightOrDark_D_Level = (byte)numericUpDown_FirstLineLightOrDark_D_LevelG.Value;
			extendProperty.BlueProperty.FirstLineLightOrDark_D_Level = (byte)numericUpDown_FirstLineLightOrDark_D_LevelB.Value;
			// FirstLineLightOrDark_L_Intensity
			extendProperty.RedProperty.FirstLineLightOrDark_L_Intensity = (byte)numericUpDown_FirstLineLightOrDark_L_IntensityR.Value;
			extendProperty.GreenProperty.FirstLineLightOrDark_L_Intensity = (byte)numericUpDown_FirstLineLightOrDark_L_IntensityG.Value;
			extendProperty.BlueProperty.FirstLineLightOrDark_L_Intensity = (byte)numericUpDown_FirstLineLightOrDark_L_IntensityB.Value;
			// FirstLineLightOrDark_L_Level
			extendProperty.RedProperty.FirstLineLightOrDark_L_Level = (byte)numericUpDown_FirstLineLightOrDark_L_LevelR.Value;
			extendProperty.GreenProperty.FirstLineLightOrDark_L_Level = (byte)numericUpDown_FirstLineLightOrDark_L_LevelG.Value;
			extendProperty.BlueProperty.FirstLineLightOrDark_L_Level = (byte)numericUpDown_FirstLineLightOrDark_L_LevelB.Value;
			// Predecoupled_D_Intensity
			extendProperty.RedProperty.Predecoupled_D_Intensity = (byte)numericUpDown_Predecoupled_D_IntensityR.Value;
			// The Predecoupled block uses the same four-field D and L layout as the General and
			// FirstLineLightOrDark blocks. Each value is read from the control with the matching
			// suffix.
			extendProperty.GreenProperty.Predecoupled_D_Intensity = (byte)numericUpDown_Predecoupled_D_IntensityG.Value;
			extendProperty.BlueProperty.Predecoupled_D_Intensity = (byte)numericUpDown_Predecoupled_D_IntensityB.Value;
			// Predecoupled_D_Level
			extendProperty.RedProperty.Predecoupled_D_Level = (byte)numericUpDown_Predecoupled_D_LevelR.Value;
			extendProperty.GreenProperty.Predecoupled_D_Level = (byte)numericUpDown_Predecoupled_D_LevelG.Value;
			extendProperty.BlueProperty.Predecoupled_D_Level = (byte)numericUpDown_Predecoupled_D_LevelB.Value;
			// Predecoupled_L_Intensity
			extendProperty.RedProperty.Predecoupled_L_Intensity = (byte)numericUpDown_Predecoupled_L_IntensityR.Value;
			extendProperty.GreenProperty.Predecoupled_L_Intensity = (byte)numericUpDown_Predecoupled_L_IntensityG.Value;
			extendProperty.BlueProperty.Predecoupled_L_Intensity = (byte)numericUpDown_Predecoupled_L_IntensityB.Value;
			// Predecoupled_L_Level
			extendProperty.RedProperty.Predecoupled_L_Level = (byte)numericUpDown_Predecoupled_L_LevelR.Value;
			extendProperty.GreenProperty.Predecoupled_L_Level = (byte)numericUpDown_Predecoupled_L_LevelG.Value;
			extendProperty.BlueProperty.Predecoupled_L_Level = (byte)numericUpDown_Predecoupled_L_LevelB.Value;
			// ZeroD_Intensity
			extendProperty.RedProperty.ZeroD_Intensity = (byte)numericUpDown_0D_IntensityR.Value;
			// The numbered D series runs from ZeroD to FifteenD, sixteen indices, each with an
			// Intensity and a Level. The digit in the control name maps to the word in the
			// property name, so numericUpDown_0D_IntensityG feeds GreenProperty.ZeroD_Intensity.
			extendProperty.GreenProperty.ZeroD_Intensity = (byte)numericUpDown_0D_IntensityG.Value;
			extendProperty.BlueProperty.ZeroD_Intensity = (byte)numericUpDown_0D_IntensityB.Value;
			// ZeroD_Level
			extendProperty.RedProperty.ZeroD_Level = (byte)numericUpDown_0D_LevelR.Value;
			// Each index contributes two fields, so the D series copies 32 values per channel and
			// 96 across the three channels.
			extendProperty.GreenProperty.ZeroD_Level = (byte)numericUpDown_0D_LevelG.Value;
			extendProperty.BlueProperty.ZeroD_Level = (byte)numericUpDown_0D_LevelB.Value;
			// OneD_Intensity
			extendProperty.RedProperty.OneD_Intensity = (byte)numericUpDown_1D_IntensityR.Value;
			extendProperty.GreenProperty.OneD_Intensity = (byte)numericUpDown_1D_IntensityG.Value;
			extendProperty.BlueProperty.OneD_Intensity = (byte)numericUpDown_1D_IntensityB.Value;
			// OneD_Level
			extendProperty.RedProperty.OneD_Level = (byte)numericUpDown_1D_LevelR.Value;
			extendProperty.GreenProperty.OneD_Level = (byte)numericUpDown_1D_LevelG.Value;
			extendProperty.BlueProperty.OneD_Level = (byte)numericUpDown_1D_LevelB.Value;
			// TwoD_Intensity
			extendProperty.RedProperty.TwoD_Intensity = (byte)numericUpDown_2D_IntensityR.Value;
			extendProperty.GreenProperty.TwoD_Intensity = (byte)numericUpDown_2D_IntensityG.Value;
			extendProperty.BlueProperty.TwoD_Intensity = (byte)numericUpDown_2D_IntensityB.Value;
			// TwoD_Level
			extendProperty.RedProperty.TwoD_Level = (byte)numericUpDown_2D_LevelR.Value;
			extendProperty.GreenProperty.TwoD_Level = (byte)numericUpDown_2D_LevelG.Value;
			extendProperty.BlueProperty.TwoD_Level = (byte)numericUpDown_2D_LevelB.Value;
			// ThreeD_Intensity
			extendProperty.RedProperty.ThreeD_Intensity = (byte)numericUpDown_3D_IntensityR.Value;
			extendProperty.GreenProperty.ThreeD_Intensity = (byte)numericUpDown_3D_IntensityG.Value;
			extendProperty.BlueProperty.ThreeD_Intensity = (byte)numericUpDown_3D_IntensityB.Value;
			// ThreeD_Level
			extendProperty.RedProperty.ThreeD_Level = (byte)numericUpDown_3D_LevelR.Value;
			extendProperty.GreenProperty.ThreeD_Level = (byte)numericUpDown_3D_LevelG.Value;
			extendProperty.BlueProperty.ThreeD_Level = (byte)numericUpDown_3D_LevelB.Value;
			// FourD_Intensity
			extendProperty.RedProperty.FourD_Intensity = (byte)numericUpDown_4D_IntensityR.Value;
			extendProperty.GreenProperty.FourD_Intensity = (byte)numericUpDown_4D_IntensityG.Value;
			extendProperty.BlueProperty.FourD_Intensity = (byte)numericUpDown_4D_IntensityB.Value;
			// FourD_Level
			extendProperty.RedProperty.FourD_Level = (byte)numericUpDown_4D_LevelR.Value;
			extendProperty.GreenProperty.FourD_Level = (byte)numericUpDown_4D_LevelG.Value;
			extendProperty.BlueProperty.FourD_Level = (byte)numericUpDown_4D_LevelB.Value;
			// FiveD_Intensity
			extendProperty.RedProperty.FiveD_Intensity = (byte)numericUpDown_5D_IntensityR.Value;
			// Index five follows the same rule: numericUpDown_5D_IntensityB goes to
			// BlueProperty.FiveD_Intensity.
			extendProperty.GreenProperty.FiveD_Intensity = (byte)numericUpDown_5D_IntensityG.Value;
			extendProperty.BlueProperty.FiveD_Intensity = (byte)numericUpDown_5D_IntensityB.Value;
			// FiveD_Level
			extendProperty.RedProperty.FiveD_Level = (byte)numericUpDown_5D_LevelR.Value;
			extendProperty.GreenProperty.FiveD_Level = (byte)numericUpDown_5D_LevelG.Value;
			extendProperty.BlueProperty.FiveD_Level = (byte)numericUpDown_5D_LevelB.Value;
			// SixD_Intensity
			extendProperty.RedProperty.SixD_Intensity = (byte)numericUpDown_6D_IntensityR.Value;
			extendProperty.GreenProperty.SixD_Intensity = (byte)numericUpDown_6D_IntensityG.Value;
			extendProperty.BlueProperty.SixD_Intensity = (byte)numericUpDown_6D_IntensityB.Value;
			// SixD_Level
			extendProperty.RedProperty.SixD_Level = (byte)numericUpDown_6D_LevelR.Value;
			extendProperty.GreenProperty.SixD_Level = (byte)numericUpDown_6D_LevelG.Value;
			extendProperty.BlueProperty.SixD_Level = (byte)numericUpDown_6D_LevelB.Value;
			// SevenD_Intensity
			extendProperty.RedProperty.SevenD_Intensity = (byte)numericUpDown_7D_IntensityR.Value;
			extendProperty.GreenProperty.SevenD_Intensity = (byte)numericUpDown_7D_IntensityG.Value;
			extendProperty.BlueProperty.SevenD_Intensity = (byte)numericUpDown_7D_IntensityB.Value;
			// SevenD_Level
			extendProperty.RedProperty.SevenD_Level = (byte)numericUpDown_7D_LevelR.Value;
			extendProperty.GreenProperty.SevenD_Level = (byte)numericUpDown_7D_LevelG.Value;
			extendProperty.BlueProperty.SevenD_Level = (byte)numericUpDown_7D_LevelB.Value;
			// EightD_Intensity
			extendProperty.RedProperty.EightD_Intensity = (byte)numericUpDown_8D_IntensityR.Value;
			extendProperty.GreenProperty.EightD_Intensity = (byte)numericUpDown_8D_IntensityG.Value;
			extendProperty.BlueProperty.EightD_Intensity = (byte)numericUpDown_8D_IntensityB.Value;
			// EightD_Level
			extendProperty.RedProperty.EightD_Level = (byte)numericUpDown_8D_LevelR.Value;
			extendProperty.GreenProperty.EightD_Level = (byte)numericUpDown_8D_LevelG.Value;
			extendProperty.BlueProperty.EightD_Level = (byte)numericUpDown_8D_LevelB.Value;
			// NineD_Intensity
			extendProperty.RedProperty.NineD_Intensity = (byte)numericUpDown_9D_IntensityR.Value;
			extendProperty.GreenProperty.NineD_Intensity = (byte)numericUpDown_9D_IntensityG.Value;
			extendProperty.BlueProperty.NineD_Intensity = (byte)numericUpDown_9D_IntensityB.Value;
			// NineD_Level
			extendProperty.RedProperty.NineD_Level = (byte)numericUpDown_9D_LevelR.Value;
			extendProperty.GreenProperty.NineD_Level = (byte)numericUpDown_9D_LevelG.Value;
			extendProperty.BlueProperty.NineD_Level = (byte)numericUpDown_9D_LevelB.Value;
			// TenD_Intensity
			extendProperty.RedProperty.TenD_Intensity = (byte)numericUpDown_10D_IntensityR.Value;
			extendProperty.GreenProperty.TenD_Intensity = (byte)numericUpDown_10D_IntensityG.Value;
			extendProperty.BlueProperty.TenD_Intensity = (byte)numericUpDown_10D_IntensityB.Value;
			// TenD_Level
			extendProperty.RedProperty.TenD_Level = (byte)numericUpDown_10D_LevelR.Value;
			extendProperty.GreenProperty.TenD_Level = (byte)numericUpDown_10D_LevelG.Value;
			extendProperty.BlueProperty.TenD_Level = (byte)numericUpDown_10D_LevelB.Value;
			// ElevenD_Intensity
			extendProperty.RedProperty.ElevenD_Intensity = (byte)numericUpDown_11D_IntensityR.Value;
			extendProperty.GreenProperty.ElevenD_Intensity = (byte)numericUpDown_11D_IntensityG.Value;
			extendProperty.BlueProperty.ElevenD_Intensity = (byte)numericUpDown_11D_IntensityB.Value;
			// ElevenD_Level
			extendProperty.RedProperty.ElevenD_Level = (byte)numericUpDown_11D_LevelR.Value;
			extendProperty.GreenProperty.ElevenD_Level = (byte)numericUpDown_11D_LevelG.Value;
			extendProperty.BlueProperty.ElevenD_Level = (byte)numericUpDown_11D_LevelB.Value;
			// TwelveD_Intensity
			extendProperty.RedProperty.TwelveD_Intensity = (byte)numericUpDown_12D_IntensityR.Value;
			extendProperty.GreenProperty.TwelveD_Intensity = (byte)numericUpDown_12D_IntensityG.Value;
			extendProperty.BlueProperty.TwelveD_Intensity = (byte)numericUpDown_12D_IntensityB.Value;
			// TwelveD_Level
			extendProperty.RedProperty.TwelveD_Level = (byte)numericUpDown_12D_LevelR.Value;
			extendProperty.GreenProperty.TwelveD_Level = (byte)numericUpDown_12D_LevelG.Value;
			extendProperty.BlueProperty.TwelveD_Level = (byte)numericUpDown_12D_LevelB.Value;
			// ThirteenD_Intensity
			extendProperty.RedProperty.ThirteenD_Intensity = (byte)numericUpDown_13D_IntensityR.Value;
			extendProperty.GreenProperty.ThirteenD_Intensity = (byte)numericUpDown_13D_IntensityG.Value;
			extendProperty.BlueProperty.ThirteenD_Intensity = (byte)numericUpDown_13D_IntensityB.Value;
			// ThirteenD_Level
			extendProperty.RedProperty.ThirteenD_Level = (byte)numericUpDown_13D_LevelR.Value;
			extendProperty.GreenProperty.ThirteenD_Level = (byte)numericUpDown_13D_LevelG.Value;
			extendProperty.BlueProperty.ThirteenD_Level = (byte)numericUpDown_13D_LevelB.Value;
			// FourteenD_Intensity
			extendProperty.RedProperty.FourteenD_Intensity = (byte)numericUpDown_14D_IntensityR.Value;
			extendProperty.GreenProperty.FourteenD_Intensity = (byte)numericUpDown_14D_IntensityG.Value;
			extendProperty.BlueProperty.FourteenD_Intensity = (byte)numericUpDown_14D_IntensityB.Value;
			// FourteenD_Level
			extendProperty.RedProperty.FourteenD_Level = (byte)numericUpDown_14D_LevelR.Value;
			extendProperty.GreenProperty.FourteenD_Level = (byte)numericUpDown_14D_LevelG.Value;
			extendProperty.BlueProperty.FourteenD_Level = (byte)numericUpDown_14D_LevelB.Value;
			// FifteenD_Intensity
			extendProperty.RedProperty.FifteenD_Intensity = (byte)numericUpDown_15D_IntensityR.Value;
			extendProperty.GreenProperty.FifteenD_Intensity = (byte)numericUpDown_15D_IntensityG.Value;
			extendProperty.BlueProperty.FifteenD_Intensity = (byte)numericUpDown_15D_IntensityB.Value;
			// FifteenD_Level
			extendProperty.RedProperty.FifteenD_Level = (byte)numericUpDown_15D_LevelR.Value;
			extendProperty.GreenProperty.FifteenD_Level = (byte)numericUpDown_15D_LevelG.Value;
			// FifteenD is the last D index. The L series that follows starts at One instead of
			// Zero.
			extendProperty.BlueProperty.FifteenD_Level = (byte)numericUpDown_15D_LevelB.Value;
			// OneL_Intensity
			extendProperty.RedProperty.OneL_Intensity = (byte)numericUpDown_1L_IntensityR.Value;
			// The L series runs from OneL to SixteenL, so it also has sixteen indices but is
			// shifted by one from the D series. Index 0 exists only in the D series and index 16
			// only in the L series, so equal digits in the two series are not matched pairs.
			extendProperty.GreenProperty.OneL_Intensity = (byte)numericUpDown_1L_IntensityG.Value;
			extendProperty.BlueProperty.OneL_Intensity = (byte)numericUpDown_1L_IntensityB.Value;
			// OneL_Level
			extendProperty.RedProperty.OneL_Level = (byte)numericUpDown_1L_LevelR.Value;
			extendProperty.GreenProperty.OneL_Level = (byte)numericUpDown_1L_LevelG.Value;
			extendProperty.BlueProperty.OneL_Level = (byte)numericUpDown_1L_LevelB.Value;
			// TwoL_Intensity
			extendProperty.RedProperty.TwoL_Intensity = (byte)numericUpDown_2L_IntensityR.Value;
			extendProperty.GreenProperty.TwoL_Intensity = (byte)numericUpDown_2L_IntensityG.Value;
			extendProperty.BlueProperty.TwoL_Intensity = (byte)numericUpDown_2L_IntensityB.Value;
			// TwoL_Level
			extendProperty.RedProperty.TwoL_Level = (byte)numericUpDown_2L_LevelR.Value;
			extendProperty.GreenProperty.TwoL_Level = (byte)numericUpDown_2L_LevelG.Value;
			extendProperty.BlueProperty.TwoL_Level = (byte)numericUpDown_2L_LevelB.Value;
			// ThreeL_Intensity
			extendProperty.RedProperty.ThreeL_Intensity = (byte)numericUpDown_3L_IntensityR.Value;
			extendProperty.GreenProperty.ThreeL_Intensity = (byte)numericUpDown_3L_IntensityG.Value;
			extendProperty.BlueProperty.ThreeL_Intensity = (byte)numericUpDown_3L_IntensityB.Value;
			// ThreeL_Level
			extendProperty.RedProperty.ThreeL_Level = (byte)numericUpDown_3L_LevelR.Value;
			extendProperty.GreenProperty.ThreeL_Level = (byte)numericUpDown_3L_LevelG.Value;
			extendProperty.BlueProperty.ThreeL_Level = (byte)numericUpDown_3L_LevelB.Value;
			// FourL_Intensity
			extendProperty.RedProperty.FourL_Intensity = (byte)numericUpDown_4L_IntensityR.Value;
			extendProperty.GreenProperty.FourL_Intensity = (byte)numericUpDown_4L_IntensityG.Value;
			extendProperty.BlueProperty.FourL_Intensity = (byte)numericUpDown_4L_IntensityB.Value;
			// FourL_Level
			extendProperty.RedProperty.FourL_Level = (byte)numericUpDown_4L_LevelR.Value;
			extendProperty.GreenProperty.FourL_Level = (byte)numericUpDown_4L_LevelG.Value;
			extendProperty.BlueProperty.FourL_Level = (byte)numericUpDown_4L_LevelB.Value;
			// FiveL_Intensity
			extendProperty.RedProperty.FiveL_Intensity = (byte)numericUpDown_5L_IntensityR.Value;
			extendProperty.GreenProperty.FiveL_Intensity = (byte)numericUpDown_5L_IntensityG.Value;
			extendProperty.BlueProperty.FiveL_Intensity = (byte)numericUpDown_5L_IntensityB.Value;
			// FiveL_Level
			extendProperty.RedProperty.FiveL_Level = (byte)numericUpDown_5L_LevelR.Value;
			extendProperty.GreenProperty.FiveL_Level = (byte)numericUpDown_5L_LevelG.Value;
			extendProperty.BlueProperty.FiveL_Level = (byte)numericUpDown_5L_LevelB.Value;
			// SixL_Intensity
			extendProperty.RedProperty.SixL_Intensity = (byte)numericUpDown_6L_IntensityR.Value;
			extendProperty.GreenProperty.SixL_Intensity = (byte)numericUpDown_6L_IntensityG.Value;
			extendProperty.BlueProperty.SixL_Intensity = (byte)numericUpDown_6L_IntensityB.Value;
			// SixL_Level
			extendProperty.RedProperty.SixL_Level = (byte)numericUpDown_6L_LevelR.Value;
			extendProperty.GreenProperty.SixL_Level = (byte)numericUpDown_6L_LevelG.Value;
			extendProperty.BlueProperty.SixL_Level = (byte)numericUpDown_6L_LevelB.Value;
			// SevenL_Intensity
			extendProperty.RedProperty.SevenL_Intensity = (byte)numericUpDown_7L_IntensityR.Value;
			extendProperty.GreenProperty.SevenL_Intensity = (byte)numericUpDown_7L_IntensityG.Value;
			extendProperty.BlueProperty.SevenL_Intensity = (byte)numericUpDown_7L_IntensityB.Value;
			// SevenL_Level
			extendProperty.RedProperty.SevenL_Level = (byte)numericUpDown_7L_LevelR.Value;
			extendProperty.GreenProperty.SevenL_Level = (byte)numericUpDown_7L_LevelG.Value;
			extendProperty.BlueProperty.SevenL_Level = (byte)numericUpDown_7L_LevelB.Value;
			// EightL_Intensity
			extendProperty.RedProperty.EightL_Intensity = (byte)numericUpDown_8L_IntensityR.Value;
			extendProperty.GreenProperty.EightL_Intensity = (byte)numericUpDown_8L_IntensityG.Value;
			extendProperty.BlueProperty.EightL_Intensity = (byte)numericUpDown_8L_IntensityB.Value;
			// EightL_Level
			extendProperty.RedProperty.EightL_Level = (byte)numericUpDown_8L_LevelR.Value;
			extendProperty.GreenProperty.EightL_Level = (byte)numericUpDown_8L_LevelG.Value;
			extendProperty.BlueProperty.EightL_Level = (byte)numericUpDown_8L_LevelB.Value;
			// NineL_Intensity
			extendProperty.RedProperty.NineL_Intensity = (byte)numericUpDown_9L_IntensityR.Value;
			extendProperty.GreenProperty.NineL_Intensity = (byte)numericUpDown_9L_IntensityG.Value;
			extendProperty.BlueProperty.NineL_Intensity = (byte)numericUpDown_9L_IntensityB.Value;
			// NineL_Level
			extendProperty.RedProperty.NineL_Level = (byte)numericUpDown_9L_LevelR.Value;
			extendProperty.GreenProperty.NineL_Level = (byte)numericUpDown_9L_LevelG.Value;
			extendProperty.BlueProperty.NineL_Level = (byte)numericUpDown_9L_LevelB.Value;
			// TenL_Intensity
			extendProperty.RedProperty.TenL_Intensity = (byte)numericUpDown_10L_IntensityR.Value;
			extendProperty.GreenProperty.TenL_Intensity = (byte)numericUpDown_10L_IntensityG.Value;
			extendProperty.BlueProperty.TenL_Intensity = (byte)numericUpDown_10L_IntensityB.Value;
			// TenL_Level
			extendProperty.RedProperty.TenL_Level = (byte)numericUpDown_10L_LevelR.Value;
			extendProperty.GreenProperty.TenL_Level = (byte)numericUpDown_10L_LevelG.Value;
			extendProperty.BlueProperty.TenL_Level = (byte)numericUpDown_10L_LevelB.Value;
			// ElevenL_Intensity
			extendProperty.RedProperty.ElevenL_Intensity = (byte)numericUpDown_11L_IntensityR.Value;
			extendProperty.GreenProperty.ElevenL_Intensity = (byte)numericUpDown_11L_IntensityG.Value;
			extendProperty.BlueProperty.ElevenL_Intensity = (byte)numericUpDown_11L_IntensityB.Value;
			// ElevenL_Level
			extendProperty.RedProperty.ElevenL_Level = (byte)numericUpDown_11L_LevelR.Value;
			extendProperty.GreenProperty.ElevenL_Level = (byte)numericUpDown_11L_LevelG.Value;
			extendProperty.BlueProperty.ElevenL_Level = (byte)numericUpDown_11L_LevelB.Value;
			// TwelveL_Intensity
			extendProperty.RedProperty.TwelveL_Intensity = (byte)numericUpDown_12L_IntensityR.Value;
			extendProperty.GreenProperty.TwelveL_Intensity = (byte)numericUpDown_12L_IntensityG.Value;
			extendProperty.BlueProperty.TwelveL_Intensity = (byte)numericUpDown_12L_IntensityB.Value;
			// TwelveL_Level
			extendProperty.RedProperty.TwelveL_Level = (byte)numericUpDown_12L_LevelR.Value;
			extendProperty.GreenProperty.TwelveL_Level = (byte)numericUpDown_12L_LevelG.Value;
			extendProperty.BlueProperty.TwelveL_Level = (byte)numericUpDown_12L_LevelB.Value;
			// ThirteenL_Intensity
			extendProperty.RedProperty.ThirteenL_Intensity = (byte)numericUpDown_13L_IntensityR.Value;
			extendProperty.GreenProperty.ThirteenL_Intensity = (byte)numericUpDown_13L_IntensityG.Value;
			extendProperty.BlueProperty.ThirteenL_Intensity = (byte)numericUpDown_13L_IntensityB.Value;
			// ThirteenL_Level
			extendProperty.RedProperty.ThirteenL_Level = (byte)numericUpDown_13L_LevelR.Value;
			extendProperty.GreenProperty.ThirteenL_Level = (byte)numericUpDown_13L_LevelG.Value;
			extendProperty.BlueProperty.ThirteenL_Level = (byte)numericUpDown_13L_LevelB.Value;
			// FourteenL_Intensity
			extendProperty.RedProperty.FourteenL_Intensity = (byte)numericUpDown_14L_IntensityR.Value;
			extendProperty.GreenProperty.FourteenL_Intensity = (byte)numericUpDown_14L_IntensityG.Value;
			extendProperty.BlueProperty.FourteenL_Intensity = (byte)numericUpDown_14L_IntensityB.Value;
			// FourteenL_Level
			extendProperty.RedProperty.FourteenL_Level = (byte)numericUpDown_14L_LevelR.Value;
			extendProperty.GreenProperty.FourteenL_Level = (byte)numericUpDown_14L_LevelG.Value;
			extendProperty.BlueProperty.FourteenL_Level = (byte)numericUpDown_14L_LevelB.Value;
			// FifteenL_Intensity
			extendProperty.RedProperty.FifteenL_Intensity = (byte)numericUpDown_15L_IntensityR.Value;
			extendProperty.GreenProperty.FifteenL_Intensity = (byte)numericUpDown_15L_IntensityG.Value;
			extendProperty.BlueProperty.FifteenL_Intensity = (byte)numericUpDown_15L_IntensityB.Value;
			// FifteenL_Level
			extendProperty.RedProperty.FifteenL_Level = (byte)numericUpDown_15L_LevelR.Value;
			extendProperty.GreenProperty.FifteenL_Level = (byte)numericUpDown_15L_LevelG.Value;
			extendProperty.BlueProperty.FifteenL_Level = (byte)numericUpDown_15L_LevelB.Value;
			// SixteenL_Intensity
			extendProperty.RedProperty.SixteenL_Intensity = (byte)numericUpDown_16L_IntensityR.Value;
			extendProperty.GreenProperty.SixteenL_Intensity = (byte)numericUpDown_16L_IntensityG.Value;
			extendProperty.BlueProperty.SixteenL_Intensity = (byte)numericUpDown_16L_IntensityB.Value;
			// SixteenL_Level
			extendProperty.RedProperty.SixteenL_Level = (byte)numericUpDown_16L_LevelR.Value;
			extendProperty.GreenProperty.SixteenL_Level = (byte)numericUpDown_16L_LevelG.Value;
			// SixteenL_Level is the highest-numbered L field. It has no D counterpart, because the
			// D series stops at Fifteen.
			extendProperty.BlueProperty.SixteenL_Level = (byte)numericUpDown_16L_LevelB.Value;
			// ZeroDL_T
			extendProperty.RedProperty.ZeroDL_T = (byte)numericUpDown_0DL_TR.Value;
			// The DL_T series has one value per index, from ZeroDL_T to SixteenDL_T. That is
			// seventeen values per channel, and its range 0 to 16 spans both the D indices (0 to
			// 15) and the L indices (1 to 16).
			extendProperty.GreenProperty.ZeroDL_T = (byte)numericUpDown_0DL_TG.Value;
			extendProperty.BlueProperty.ZeroDL_T = (byte)numericUpDown_0DL_TB.Value;
			// OneDL_T
			extendProperty.RedProperty.OneDL_T = (byte)numericUpDown_1DL_TR.Value;
			extendProperty.GreenProperty.OneDL_T = (byte)numericUpDown_1DL_TG.Value;
			extendProperty.BlueProperty.OneDL_T = (byte)numericUpDown_1DL_TB.Value;
			// TwoDL_T
			extendProperty.RedProperty.TwoDL_T = (byte)numericUpDown_2DL_TR.Value;
			extendProperty.GreenProperty.TwoDL_T = (byte)numericUpDown_2DL_TG.Value;
			extendProperty.BlueProperty.TwoDL_T = (byte)numericUpDown_2DL_TB.Value;
			// ThreeDL_T
			extendProperty.RedProperty.ThreeDL_T = (byte)numericUpDown_3DL_TR.Value;
			extendProperty.GreenProperty.ThreeDL_T = (byte)numericUpDown_3DL_TG.Value;
			extendProperty.BlueProperty.ThreeDL_T = (byte)numericUpDown_3DL_TB.Value;
			// FourDL_T
			extendProperty.RedProperty.FourDL_T = (byte)numericUpDown_4DL_TR.Value;
			extendProperty.GreenProperty.FourDL_T = (byte)numericUpDown_4DL_TG.Value;
			extendProperty.BlueProperty.FourDL_T = (byte)numericUpDown_4DL_TB.Value;
			// FiveDL_T
			extendProperty.RedProperty.FiveDL_T = (byte)numericUpDown_5DL_TR.Value;
			extendProperty.GreenProperty.FiveDL_T = (byte)numericUpDown_5DL_TG.Value;
			extendProperty.BlueProperty.FiveDL_T = (byte)numericUpDown_5DL_TB.Value;
			// SixDL_T
			extendProperty.RedProperty.SixDL_T = (byte)numericUpDown_6DL_TR.Value;
			extendProperty.GreenProperty.SixDL_T = (byte)numericUpDown_6DL_TG.Value;
			extendProperty.BlueProperty.SixDL_T = (byte)numericUpDown_6DL_TB.Value;
			// SevenDL_T
			extendProperty.RedProperty.SevenDL_T = (byte)numericUpDown_7DL_TR.Value;
			extendProperty.GreenProperty.SevenDL_T = (byte)numericUpDown_7DL_TG.Value;
			extendProperty.BlueProperty.SevenDL_T = (byte)numericUpDown_7DL_TB.Value;
			// EightDL_T
			extendProperty.RedProperty.EightDL_T = (byte)numericUpDown_8DL_TR.Value;
			extendProperty.GreenProperty.EightDL_T = (byte)numericUpDown_8DL_TG.Value;
			extendProperty.BlueProperty.EightDL_T = (byte)numericUpDown_8DL_TB.Value;
			// NineDL_T
			extendProperty.RedProperty.NineDL_T = (byte)numericUpDown_9DL_TR.Value;
			extendProperty.GreenProperty.NineDL_T = (byte)numericUpDown_9DL_TG.Value;
			extendProperty.BlueProperty.NineDL_T = (byte)numericUpDown_9DL_TB.Value;
			// TenDL_T
			extendProperty.RedProperty.TenDL_T = (byte)numericUpDown_10DL_TR.Value;
			extendProperty.GreenProperty.TenDL_T = (byte)numericUpDown_10DL_TG.Value;
			extendProperty.BlueProperty.TenDL_T = (byte)numericUpDown_10DL_TB.Value;
			// ElevenDL_T
			extendProperty.RedProperty.ElevenDL_T = (byte)numericUpDown_11DL_TR.Value;
			extendProperty.GreenProperty.ElevenDL_T = (byte)numericUpDown_11DL_TG.Value;
			extendProperty.BlueProperty.ElevenDL_T = (byte)numericUpDown_11DL_TB.Value;
			// TwelveDL_T
			extendProperty.RedProperty.TwelveDL_T = (byte)numericUpDown_12DL_TR.Value;
			extendProperty.GreenProperty.TwelveDL_T = (byte)numericUpDown_12DL_TG.Value;
			extendProperty.BlueProperty.TwelveDL_T = (byte)numericUpDown_12DL_TB.Value;
			// ThirteenDL_T
			extendProperty.RedProperty.ThirteenDL_T = (byte)numericUpDown_13DL_TR.Value;
			extendProperty.GreenProperty.ThirteenDL_T = (byte)numericUpDown_13DL_TG.Value;
			extendProperty.BlueProperty.ThirteenDL_T = (byte)numericUpDown_13DL_TB.Value;
			// FourteenDL_T
			extendProperty.RedProperty.FourteenDL_T = (byte)numericUpDown_14DL_TR.Value;
			extendProperty.GreenProperty.FourteenDL_T = (byte)numericUpDown_14DL_TG.Value;
			extendProperty.BlueProperty.FourteenDL_T = (byte)numericUpDown_14DL_TB.Value;
			// FifteenDL_T
			extendProperty.RedProperty.FifteenDL_T = (byte)numericUpDown_15DL_TR.Value;
			extendProperty.GreenProperty.FifteenDL_T = (byte)numericUpDown_15DL_TG.Value;
			extendProperty.BlueProperty.FifteenDL_T = (byte)numericUpDown_15DL_TB.Value;
			// SixteenDL_T
			extendProperty.RedProperty.SixteenDL_T = (byte)numericUpDown_16DL_TR.Value;
			// SixteenDL_T is the seventeenth and last entry of the series. Adding an index needs a
			// new control for each of the three channels and a new triple of assignments.
			extendProperty.GreenProperty.SixteenDL_T = (byte)numericUpDown_16DL_TG.Value;
			extendProperty.BlueProperty.SixteenDL_T = (byte)numericUpDown_16DL_TB.Value;
			// D_Intensity
			extendProperty.RedProperty.D_Intensity = (byte)numericUpDown_D_IntensityR.Value;
			// D_Intensity and D_Level are a separate unnumbered pair, distinct from ZeroD through
			// FifteenD and from GeneralD. No L counterpart is written in this method.
			extendProperty.GreenProperty.D_Intensity = (byte)numericUpDown_D_IntensityG.Value;
			extendProperty.BlueProperty.D_Intensity = (byte)numericUpDown_D_IntensityB.Value;
			// D_Level
			extendProperty.RedProperty.D_Level = (byte)numericUpDown_D_LevelR.Value;
			extendProperty.GreenProperty.D_Level = (byte)numericUpDown_D_LevelG.Value;
			extendProperty.BlueProperty.D_Level = (byte)numericUpDown_D_LevelB.Value;
			// LowAshSetpoint
			extendProperty.RedProperty.LowAshSetpoint = (ushort)numericUpDown_LowAshSetpointR.Value;
			// LowAshSetpoint is the only channel value cast to ushort, so it accepts 0 to 65535. A
			// value of 300 is stored as 300 here, while the same 300 in any byte field throws
			// OverflowException. Fractions still truncate, and negative values or values above
			// 65535 still throw.
			extendProperty.GreenProperty.LowAshSetpoint = (ushort)numericUpDown_LowAshSetpointG.Value;
			extendProperty.BlueProperty.LowAshSetpoint = (ushort)numericUpDown_LowAshSetpointB.Value;
			// LowGreyBiasAdjustment
			extendProperty.RedProperty.LowGreyBiasAdjustment = (byte)numericUpDown_LowGreyBiasAdjustmentR.Value;
			// The low grey bias is a byte, so unlike the low setpoint just above, its control has
			// to stay within 0 to 255.
			extendProperty.GreenProperty.LowGreyBiasAdjustment = (byte)numericUpDown_LowGreyBiasAdjustmentG.Value;
			extendProperty.BlueProperty.LowGreyBiasAdjustment = (byte)numericUpDown_LowGreyBiasAdjustmentB.Value;
			// HighAshSetpoint
			extendProperty.RedProperty.HighAshSetpoint = (byte)numericUpDown_HighAshSetpointR.Value;
			// HighAshSetpoint is cast to byte, not ushort like the low setpoint. A value its
			// control allows above 255 throws here rather than being stored.
			extendProperty.GreenProperty.HighAshSetpoint = (byte)numericUpDown_HighAshSetpointG.Value;
			extendProperty.BlueProperty.HighAshSetpoint = (byte)numericUpDown_HighAshSetpointB.Value;
			// HighGreyBiasAdjustment
			extendProperty.RedProperty.HighGreyBiasAdjustment = (byte)numericUpDown_HighGreyBiasAdjustmentR.Value;
			extendProperty.GreenProperty.HighGreyBiasAdjustment = (byte)numericUpDown_HighGreyBiasAdjustmentG.Value;
			extendProperty.BlueProperty.HighGreyBiasAdjustment = (byte)numericUpDown_HighGreyBiasAdjustmentB.Value;
			// MiddleGreyBiasAdjustment
			extendProperty.RedProperty.MiddleGreyBiasAdjustment = (byte)numericUpDown_MiddleGreyBiasAdjustmentR.Value;
			// The three bias fields are filled in the order low, high, middle. Each reads its own
			// control, and none is computed from the others.
			extendProperty.GreenProperty.MiddleGreyBiasAdjustment = (byte)numericUpDown_MiddleGreyBiasAdjustmentG.Value;
			extendProperty.BlueProperty.MiddleGreyBiasAdjustment = (byte)numericUpDown_MiddleGreyBiasAdjustmentB.Value;
			// HighBrushUnit
			extendProperty.RedProperty.HighBrushUnit = (byte)numericUpDown_HighBrushUnitR.Value;
			// HighBrushUnit is per channel. The GreyingHighBrush value written next comes from one
			// control and goes to all three channels.
			extendProperty.GreenProperty.HighBrushUnit = (byte)numericUpDown_HighBrushUnitG.Value;
			extendProperty.BlueProperty.HighBrushUnit = (byte)numericUpDown_HighBrushUnitB.Value;
			// GreyingHighBrush
			extendProperty.RedProperty.GreyingHighBrush = extendProperty.GreenProperty.GreyingHighBrush = extendProperty.BlueProperty.GreyingHighBrush = (byte)numericUpDown_GreyingHighBrush.Value;
			// OffColourAdjustment
			extendProperty.RedProperty.OffColourAdjustment = (byte)numericUpDown_OffColourAdjustmentR.Value;
			// OffColourAdjustment is read per channel, just after the shared GreyingHighBrush
			// line. Only the suffixed controls feed it.
			extendProperty.GreenProperty.OffColourAdjustment = (byte)numericUpDown_OffColourAdjustmentG.Value;
			extendProperty.BlueProperty.OffColourAdjustment = (byte)numericUpDown_OffColourAdjustmentB.Value;
			// HighBrushCompensationForDusting
			extendProperty.RedProperty.HighBrushCompensationForDusting = (byte)numericUpDown_HighBrushCompensationForDustingR.Value;
			// HighBrushCompensationForDusting is the last per-channel field before the shared
			// AdvancedMode flag, which one check box writes to all three channels.
			extendProperty.GreenProperty.HighBrushCompensationForDusting = (byte)numericUpDown_HighBrushCompensationForDustingG.Value;
			extendProperty.BlueProperty.HighBrushCompensationForDusting = (byte)numericUpDown_HighBrushCompensationForDustingB.Value;
			// AdvancedMode
			extendProperty.RedProperty.AdvancedMode = extendProperty.GreenProperty.AdvancedMode = extendProperty.BlueProperty.AdvancedMode = checkBox_AdvancedMode.Checked;
			// HighBrushUnitSettingOne
			extendProperty.RedProperty.HighBrushUnitSettingOne = (byte)numericUpDown_HighBrushUnitSettingOneR.Value;
			// The HighBrushUnitSetting series mirrors UnitSettingOne through UnitSettingSeven
			// above. It is copied whether or not AdvancedMode is checked.
			extendProperty.GreenProperty.HighBrushUnitSettingOne = (byte)numericUpDown_HighBrushUnitSettingOneG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingOne = (byte)numericUpDown_HighBrushUnitSettingOneB.Value;
			// HighBrushUnitSettingTwo
			extendProperty.RedProperty.HighBrushUnitSettingTwo = (byte)numericUpDown_HighBrushUnitSettingTwoR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingTwo = (byte)numericUpDown_HighBrushUnitSettingTwoG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingTwo = (byte)numericUpDown_HighBrushUnitSettingTwoB.Value;
			// HighBrushUnitSettingThree
			extendProperty.RedProperty.HighBrushUnitSettingThree = (byte)numericUpDown_HighBrushUnitSettingThreeR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingThree = (byte)numericUpDown_HighBrushUnitSettingThreeG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingThree = (byte)numericUpDown_HighBrushUnitSettingThreeB.Value;
			// HighBrushUnitSettingFour
			extendProperty.RedProperty.HighBrushUnitSettingFour = (byte)numericUpDown_HighBrushUnitSettingFourR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingFour = (byte)numericUpDown_HighBrushUnitSettingFourG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingFour = (byte)numericUpDown_HighBrushUnitSettingFourB.Value;
			// HighBrushUnitSettingFive
			extendProperty.RedProperty.HighBrushUnitSettingFive = (byte)numericUpDown_HighBrushUnitSettingFiveR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingFive = (byte)numericUpDown_HighBrushUnitSettingFiveG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingFive = (byte)numericUpDown_HighBrushUnitSettingFiveB.Value;
			// HighBrushUnitSettingSix
			extendProperty.RedProperty.HighBrushUnitSettingSix = (byte)numericUpDown_HighBrushUnitSettingSixR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingSix = (byte)numericUpDown_HighBrushUnitSettingSixG.Value;
			extendProperty.BlueProperty.HighBrushUnitSettingSix = (byte)numericUpDown_HighBrushUnitSettingSixB.Value;
			// HighBrushUnitSettingSeven
			extendProperty.RedProperty.HighBrushUnitSettingSeven = (byte)numericUpDown_HighBrushUnitSettingSevenR.Value;
			extendProperty.GreenProperty.HighBrushUnitSettingSeven = (byte)numericUpDown_HighBrushUnitSettingSevenG.Value;
			// HighBrushUnitSettingSeven ends the per-channel fields. All channel values have been
			// written before the gains are read.
			extendProperty.BlueProperty.HighBrushUnitSettingSeven = (byte)numericUpDown_HighBrushUnitSettingSevenB.Value;
			// 电流增益
			int gainR = 0, gainG = 0, gainB = 0;
			// GetCurrentGain fills three out parameters, and C# requires the callee to assign each
			// out parameter before it returns normally. When the call succeeds, the zeros above
			// are therefore never the stored values. The gains are ints and go to the parent
			// object rather than the channel objects, so no byte cast limits them.
			uC_ChipCurrentGain1.GetCurrentGain(out gainR, out gainG, out gainB);
			// The gains are written last, so an exception anywhere earlier leaves RedGain,
			// GreenGain and BlueGain at their previous values.
			extendProperty.RedGain = gainR;
			extendProperty.GreenGain = gainG;
			// After this step the target reflects the form as it was at the moment of the call.
			// Later edits to the controls are not tracked and need another call to be copied.
			extendProperty.BlueGain = gainB;
		}
		#endregion
	}
}
