/*
 * Moves chip parameters between the ordinary-mode WinForms controls and _extendProperty, which
 * holds a red, green and blue property set plus shared flags and gains. SaveDataParam reads either
 * the expert or the ordinary panel, depending on IsAdvancedMode, and then overlays scan-board and
 * display values through ResetScanPropParams. SendRegData calls SaveDataParam before packing two
 * register groups and sending them to hardware. UpdateOrdinaryUI runs the other way, and its
 * control-to-property pairs must mirror GetDataFromOrdinary so that a load followed by a save
 * keeps every value. The external-resistor choice splits both directions: either a second gain
 * control is used, or per-colour resistances are converted to and from gain numbers with one
 * shared formula.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_DP3369SExtend : UC_ChipExtendBase
    {
        #region 普通模式和专家模式的数据显示及保存


        /// <summary>
        /// 从普通模式界面获取芯片参数
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // Copies nothing when the extended property or any of its three colour sets is
            // missing, because every group below writes all three colours.
            if ( _extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            //外置电阻标志
            _extendProperty.IsExternalResistor = (Byte)comboBox_IsExternalResistor.SelectedIndex;
            //恒流输出拐点档次
            _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel = (Byte)ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;
            // Combo selections are stored by index, so item order in each combo box must match the
            // level numbers the property expects; UpdateOrdinaryUI selects the same index back.
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel = (Byte)ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel = (Byte)ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;
            //加显低灰优化等级
            _extendProperty.RedProperty.LowGrayPittingOptimization = (byte)numericUpDown_RLowGrayPittingOptimization.Value;
            // NumericUpDown.Value is a decimal, so the (byte) cast drops any fraction and throws
            // OverflowException outside 0–255; these controls' ranges must stay inside a byte.
            _extendProperty.GreenProperty.LowGrayPittingOptimization = (byte)numericUpDown_GLowGrayPittingOptimization.Value;
            _extendProperty.BlueProperty.LowGrayPittingOptimization = (byte)numericUpDown_BLowGrayPittingOptimization.Value;
            // 消影等级
            _extendProperty.RedProperty.EliminateShadowLevel = (byte)numericUpDown_REliminateShadowLevel.Value;
            _extendProperty.GreenProperty.EliminateShadowLevel = (byte)numericUpDown_GEliminateShadowLevel.Value;
            _extendProperty.BlueProperty.EliminateShadowLevel = (byte)numericUpDown_BEliminateShadowLevel.Value;
            //gamma 参数//
            //小电流
            _extendProperty.RedProperty.GammaSmoothLow = (byte)numericUpDown_gammaredLow.Value;
            _extendProperty.GreenProperty.GammaSmoothLow = (byte)numericUpDown_gammagreenLow.Value;
            _extendProperty.BlueProperty.GammaSmoothLow = (byte)numericUpDown_gammablueLow.Value;

            // Low-gamma values are written twice, into each colour's GammaSmoothLow and into
            // VRedProperty's R/G/B fields; UpdateOrdinaryUI reads them back only from
            // VRedProperty.
            _extendProperty.VRedProperty.GammaSmoothLowR = (byte)numericUpDown_gammaredLow.Value;
            _extendProperty.VRedProperty.GammaSmoothLowG = (byte)numericUpDown_gammagreenLow.Value;
            _extendProperty.VRedProperty.GammaSmoothLowB = (byte)numericUpDown_gammablueLow.Value;

            // The GAMMA2 flags pair red with checkBox_gShadowEliminationEnable_2, green with _3
            // and blue with checkBox_gShadowEliminationEnhanced; UpdateOrdinaryUI uses the same
            // pairs.
            _extendProperty.RedProperty.GammaTwoEnable = checkBox_gShadowEliminationEnable_2.Checked;
            _extendProperty.GreenProperty.GammaTwoEnable = checkBox_gShadowEliminationEnable_3.Checked;
            _extendProperty.BlueProperty.GammaTwoEnable = checkBox_gShadowEliminationEnhanced.Checked;

            // Packs each colour's smooth and low gamma values into that colour's own RegValue[5],
            // so all three colours need their own call.
            GammaChange((int)numericUpDown_RGammaSmooth.Value, (int)numericUpDown_gammaredLow.Value, _extendProperty.RedProperty);
            GammaChange((int)numericUpDown_GGammaSmooth.Value, (int)numericUpDown_gammagreenLow.Value, _extendProperty.GreenProperty);
            GammaChange((int)numericUpDown_BGammaSmooth.Value, (int)numericUpDown_gammablueLow.Value, _extendProperty.BlueProperty);
            
            // The smooth value itself is kept only here, in VRedProperty, and this is where
            // UpdateOrdinaryUI reads it from for redisplay.
            _extendProperty.VRedProperty.GammaSmoothR = (Byte)numericUpDown_RGammaSmooth.Value;
            _extendProperty.VRedProperty.GammaSmoothG = (Byte)numericUpDown_GGammaSmooth.Value;
            _extendProperty.VRedProperty.GammaSmoothB = (Byte)numericUpDown_BGammaSmooth.Value;
            //耦合优化等级
            // 总A B使能
            _extendProperty.RedProperty.CouplingOptimizationEnable = checkBox_BlueStar.Checked;
            // Controls are matched to colours by these assignments, not by their names:
            // checkBox_BlueStar feeds red and checkBox_BOpenCircuitProtection feeds green. If a
            // pair is changed here but not in UpdateOrdinaryUI, a value would move to a different
            // setting on reload.
            _extendProperty.GreenProperty.CouplingOptimizationEnable = checkBox_BOpenCircuitProtection.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnable = checkBox_enableEnhanceFirsScan.Checked;

            // 增强使能
            _extendProperty.RedProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingR.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = checkBox_EnableCouplingB.Checked;

            // 等级
            _extendProperty.RedProperty.CouplingOptimizationLevel = (byte)numericUpDown_RCouplingOptimizationLevel.Value;
            _extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)numericUpDown_GCouplingOptimizationLevel.Value;
            _extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)numericUpDown_BCouplingOptimizationLevel.Value;
            
            _extendProperty.RedProperty.CouplingOptimizationLevelEn = checkBox_OpenCurrentHalvedR.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationLevelEn = checkBox_OpenCurrentHalvedG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationLevelEn = checkBox_OpenCurrentHalvedB.Checked;

            // 系数

            _extendProperty.RedProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_RCouplingOptimizationCoefficient.Value));
            // The property stores whatever UpdateRegByCoefficient returns for the displayed
            // decimal. The loader passes the stored value through UpdateCoefficientByReg before
            // showing it, so the two helpers have to stay consistent.
            _extendProperty.GreenProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_GCouplingOptimizationCoefficient.Value));
            _extendProperty.BlueProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(numericUpDown_BCouplingOptimizationCoefficient.Value));
            // 第一侧选择使能
            _extendProperty.RedProperty.CouplingOptimizationOneEnable = checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationOneEnable = checkBox_GCurrentWork.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationOneEnable = checkBox_GEnableCouplingEnhan.Checked;

            // 第一侧
            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)numericUpDown_BCouplingOptimizationOne.Value;

            // 第二侧
            _extendProperty.RedProperty.CouplingOptimizationTwo = (byte)numericUpDown_RCouplingOptimizationTwo.Value;
            _extendProperty.GreenProperty.CouplingOptimizationTwo = (byte)numericUpDown_GCouplingOptimizationTwo.Value;
            _extendProperty.BlueProperty.CouplingOptimizationTwo = (byte)numericUpDown_BCouplingOptimizationTwo.Value;

            //低灰等级
            _extendProperty.RedProperty.LowGray = (Byte)numericUpDown_LowGrayR.Value;
            _extendProperty.GreenProperty.LowGray = (Byte)numericUpDown_LowGrayG.Value;
            _extendProperty.BlueProperty.LowGray = (Byte)numericUpDown_LowGrayB.Value;

            //规避第二侧调整选择耦合等级2
            _extendProperty.RedProperty.CouplingOptimizationTwoEnable = checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnable = checkBox_GOpenCircuitProtection.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnable = checkBox_GradientOptimization.Checked;


            //消影力度
            _extendProperty.RedProperty.EliminateShadowMoment = (byte)numericUpDown_REliminateShadowMoment.Value;
            _extendProperty.GreenProperty.EliminateShadowMoment = (byte)numericUpDown_GEliminateShadowMoment.Value;
            _extendProperty.BlueProperty.EliminateShadowMoment = (byte)numericUpDown_BEliminateShadowMoment.Value;
            
            //消影时间
            _extendProperty.RedProperty.EliminateShadowTime = (byte)numericUpDown_REliminateShadowTime.Value;
            _extendProperty.GreenProperty.EliminateShadowTime = (byte)numericUpDown_GEliminateShadowTime.Value;
            _extendProperty.BlueProperty.EliminateShadowTime = (byte)numericUpDown_BEliminateShadowTime.Value;
            //增加开路保护使能
            _extendProperty.RedProperty.OpenAdd = checkBox_LowAshColorR.Checked;
            _extendProperty.GreenProperty.OpenAdd = checkBox_LowAshColorG.Checked;
            _extendProperty.BlueProperty.OpenAdd = checkBox_LowAshColorB.Checked;
            
            //开启幅度
            _extendProperty.RedProperty.OpenFaster = (byte)numericUpDown_ROpenFast.Value;
            _extendProperty.GreenProperty.OpenFaster = (byte)numericUpDown_GOpenFast.Value;
            _extendProperty.BlueProperty.OpenFaster = (byte)numericUpDown_BOpenFast.Value;
            
            //消影等级使能
            _extendProperty.RedProperty.EliminateShadowLevelEnable = checkBox_rShadowEliminationEnhanced.Checked;
            _extendProperty.GreenProperty.EliminateShadowLevelEnable = checkBox_rShadowEliminationEnable_2.Checked;
            _extendProperty.BlueProperty.EliminateShadowLevelEnable = checkBox_rShadowEliminationEnable_3.Checked;

            //电流增益2
            _extendProperty.RedProperty.CurrentGainTwo = (byte)numericUpDown_RCurrentGainTwo.Value;
            _extendProperty.GreenProperty.CurrentGainTwo = (byte)numericUpDown_GCurrentGainTwo.Value;
            _extendProperty.BlueProperty.CurrentGainTwo = (byte)numericUpDown_BCurrentGainTwo.Value;
            //灰阶显示效果增强开关
            _extendProperty.RedProperty.LowGrayDisplayEffectEnhance = checkBox_GradientoptimizationProR.Checked;
            _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance = checkBox_GradientoptimizationProG.Checked;
            _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance = checkBox_GradientoptimizationProB.Checked;
            // Zero means the black-screen energy saving is off; when it is on, the combo index is
            // stored plus one. For example, index 2 is saved as 3, and the loader subtracts 1 to
            // select index 2 again.
            _extendProperty.BlackScreenDynamicConserveEnergy = (Byte)(checkBox_GreenStar.Checked ? ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex + 1 : 0);
            _extendProperty.RemoveBadPoints = checkBox_SetConfig.Checked;
            int redGain = 0;
            int greenGain = 0;
            int blueGain = 0;
            // The first gain control supplies the bad-point gains as ints, each narrowed to a byte
            // for storage.
            uC_ChipCurrentGain1.GetCurrentGain(out redGain, out greenGain, out blueGain);
            _extendProperty.RomoveBadPointsRedGain = (byte)redGain;
            _extendProperty.RomoveBadPointsGreenGain = (byte)greenGain;
            _extendProperty.RomoveBadPointsBlueGain = (byte)blueGain;

            // IsOpenNoRes is set by UpdateOrdinaryUI from the external-resistor combo (index 0
            // gives false). When it is false, the second gain control's values are stored as ints.
            // Otherwise the without-resistor gains are stored and converted through the entered
            // resistances.
            if (!_extendProperty.IsOpenNoRes)
            {
                int redGain2 = 0;
                int greenGain2 = 0;
                int blueGain2 = 0;
                uC_ChipCurrentGain2.GetCurrentGain(out redGain2, out greenGain2, out blueGain2);
                _extendProperty.RedGain = redGain2;
                _extendProperty.GreenGain = greenGain2;
                _extendProperty.BlueGain = blueGain2;
            }
            else
            {
                _extendProperty.WithourResistantRedGainOne = (byte)numericUpDown_WithoutResistantR.Value;
                _extendProperty.WithourResistantGreenGainOne = (byte)numericUpDown_WithoutResistantG.Value;
                _extendProperty.WithourResistantBlueGainOne = (byte)numericUpDown_WithoutResistantB.Value;
                // Must stay after the inflect-point and CurrentGainTwo assignments above, because
                // the conversion formula reads those fields from each colour set.
                SetResistance();
            }
        }

        /// <summary>
        /// GAMMA1调整
        /// </summary>
        /// <param name="valueA">GAMMA平滑度</param>
        /// <param name="valueB">小灰度</param>
        private void GammaChange(int valueA, int valueB, ChipDP3369SExtendProperty extendProperty)
        {
            // Zero smoothness clears the whole gamma field whatever the low value is. Otherwise
            // four fields are set: bit 7 marks that either value is not a multiple of 4, bit 3
            // marks that either value is 4 or more, bits 6..4 hold valueA % 4 and bits 2..0 hold
            // valueA / 4.
            if (valueA != 0)
            {
                // Example: valueA 9 and valueB 4 give bit 7 = 1 (9 % 4 is 1), bit 3 = 1 (9 ≥ 4),
                // bits 6..4 = 1 and bits 2..0 = 2. With valueA 8 and valueB 0, bit 7 is 0 and bits
                // 6..4 are 0.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5], 7, 7, (ushort)(valueA % 4 == 0 && valueB % 4 == 0 ? 0 : 1));
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5], 3, 3, (ushort)(valueA < 4 && valueB < 4 ? 0 : 1));
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5], 6, 4, (ushort)(valueA % 4));
                // For valueA below 4, the integer division would already give 0, so both branches
                // agree there.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5], 2, 0, (ushort)(valueA >= 4 ? valueA / 4 : 0));
            }
            else
            {
                // Bits 7 down to 0 are all zeroed, which also clears the flags that valueB would
                // otherwise affect.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5], 7, 0, 0);
            }
        }

        private void SetResistance()
        {
            // Each colour pairs its own resistance box (numericUpDown_Res, _Ges, _Bes) with its
            // without-resistor gain and its colour set. The resulting gain numbers are what
            // UpdateOrdinaryUI later turns back into resistances.
            _extendProperty.RedGainNo = ExternalResistanceToIRedGain((float)numericUpDown_Res.Value,
    (float)numericUpDown_WithoutResistantR.Value, _extendProperty.RedProperty);

            _extendProperty.GreenGainNo = ExternalResistanceToIGreenGain((float)numericUpDown_Ges.Value,
                (float)numericUpDown_WithoutResistantG.Value, _extendProperty.GreenProperty);

            _extendProperty.BlueGainNo = ExternalResistanceToIBlueGain((float)numericUpDown_Bes.Value,
                (float)numericUpDown_WithoutResistantB.Value, _extendProperty.BlueProperty);
        }


        /// <summary>
        /// 无电阻下电阻值转为红电流增益
        /// </summary>
        /// <param name="redResistant">红色电阻值</param>
        /// <param name="redGainOne">当前设定的1倍电流增益</param>
        /// <param name="chipDP3369SExtendProperty">红色高拓展属性</param>
        /// <returns></returns>
        private ushort ExternalResistanceToIRedGain(float redResistant, float redGainOne,
            ChipDP3369SExtendProperty chipDP3369SExtendProperty)
        {
            // gain = 18600 / R × (gainOne × 0.01) / ((1 + 0.5 × inflectLevel) × (70 + 0.4 ×
            // (CurrentGainTwo − 32))), computed in double and truncated by the ushort cast.
            // Example: R 10, gainOne 100, level 0, CurrentGainTwo 32 gives 1860 / 70 = 26.57,
            // which is stored as 26.
            ushort redGainNo = (ushort)(18600f / redResistant * (redGainOne * 0.01f) / ((1 + 0.5 * chipDP3369SExtendProperty.ConstantCurrentOutputInflectPointLevel)
                * (70 + 0.4 * (chipDP3369SExtendProperty.CurrentGainTwo - 32))));
            return redGainNo;
        }

        /// <summary>
        /// 无电阻下电阻值转为绿电流增益
        /// </summary>
        /// <param name="greenResistant">绿色电阻值</param>
        /// <param name="greenGainOne">当前设定的1倍电流增益</param>
        /// <param name="chipDP3369SExtendProperty">绿色高拓展属性</param>
        /// <returns></returns>
        private ushort ExternalResistanceToIGreenGain(float greenResistant, float greenGainOne,
            ChipDP3369SExtendProperty chipDP3369SExtendProperty)
        {
            // Same formula as the red conversion, applied to the green resistance, green gain and
            // green colour set.
            ushort greenGainNo = (ushort)(18600f / greenResistant * (greenGainOne * 0.01f) / ((1 + 0.5 * chipDP3369SExtendProperty.ConstantCurrentOutputInflectPointLevel)
                        * (70 + 0.4 * (chipDP3369SExtendProperty.CurrentGainTwo - 32))));
            return greenGainNo;
        }

        /// <summary>
        /// 无电阻下电阻值转为蓝电流增益
        /// </summary>
        /// <param name="blueResistant">蓝色电阻值</param>
        /// <param name="blueGainOne">当前设定的1倍电流增益</param>
        /// <param name="chipDP3369SExtendProperty">蓝色高拓展属性</param>
        /// <returns></returns>
        private ushort ExternalResistanceToIBlueGain(float blueResistant, float blueGainOne,
            ChipDP3369SExtendProperty chipDP3369SExtendProperty)
        {
            // Same formula again, for the blue resistance, blue gain and blue colour set.
            ushort blueGainNo = (ushort)(18600f / blueResistant * (blueGainOne * 0.01f) / ((1 + 0.5 * chipDP3369SExtendProperty.ConstantCurrentOutputInflectPointLevel)
                                    * (70 + 0.4 * (chipDP3369SExtendProperty.CurrentGainTwo - 32))));
            return blueGainNo;
        }


        /// <summary>
        /// 从芯片获取参数更新界面
        /// </summary>
        private void UpdateOrdinaryUI()
        {
            // Leaves the controls unchanged when the property or any colour set is missing,
            // because every group below reads all three colours.
            if ( _extendProperty == null || _extendProperty.RedProperty == null || _extendProperty.GreenProperty == null || _extendProperty.BlueProperty == null)
            {
                return;
            }

            //外置电阻标志
            SetComBoxControlValue(comboBox_IsExternalResistor, _extendProperty.IsExternalResistor);

            SetComBoxControlValue(ComboBox_RConstantCurrentOutputInflectPointLevel,
                _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_GConstantCurrentOutputInflectPointLevel,
                _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel);
            SetComBoxControlValue(ComboBox_BConstantCurrentOutputInflectPointLevel,
                _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel);
            //增加开路保护使能
            checkBox_LowAshColorR.Checked = _extendProperty.RedProperty.OpenAdd;
            checkBox_LowAshColorG.Checked = _extendProperty.GreenProperty.OpenAdd;
            checkBox_LowAshColorB.Checked = _extendProperty.BlueProperty.OpenAdd;

            // Runs after the inflect-point combos and the open-protection checkboxes have been
            // filled, so it sees their loaded state rather than the previous one.
            UpdateCurrentOutputRange();

            //加显低灰优化等级
            SetNumericUpDownControlValue(numericUpDown_RLowGrayPittingOptimization,
                _extendProperty.RedProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_GLowGrayPittingOptimization,
                _extendProperty.GreenProperty.LowGrayPittingOptimization);
            SetNumericUpDownControlValue(numericUpDown_BLowGrayPittingOptimization,
                _extendProperty.BlueProperty.LowGrayPittingOptimization);

            //gamma参数 
            SetNumericUpDownControlValue(numericUpDown_RGammaSmooth, _extendProperty.VRedProperty.GammaSmoothR);
            // Smoothness comes from VRedProperty, where GetDataFromOrdinary keeps it, not from the
            // packed bits in RegValue[5].
            SetNumericUpDownControlValue(numericUpDown_GGammaSmooth, _extendProperty.VRedProperty.GammaSmoothG);
            SetNumericUpDownControlValue(numericUpDown_BGammaSmooth, _extendProperty.VRedProperty.GammaSmoothB);


            //消影等级
            SetNumericUpDownControlValue(numericUpDown_REliminateShadowLevel, _extendProperty.RedProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowLevel, _extendProperty.GreenProperty.EliminateShadowLevel);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowLevel, _extendProperty.BlueProperty.EliminateShadowLevel);
            //消影等级使能
            checkBox_rShadowEliminationEnhanced.Checked = _extendProperty.RedProperty.EliminateShadowLevelEnable;
            checkBox_rShadowEliminationEnable_2.Checked = _extendProperty.GreenProperty.EliminateShadowLevelEnable;
            checkBox_rShadowEliminationEnable_3.Checked = _extendProperty.BlueProperty.EliminateShadowLevelEnable;
            //耦合优化等级
            // 总A B使能
            checkBox_BlueStar.Checked = _extendProperty.RedProperty.CouplingOptimizationEnable;
            checkBox_BOpenCircuitProtection.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnable;
            checkBox_enableEnhanceFirsScan.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnable;

            // 增强使能
            checkBox_EnableCouplingR.Checked = _extendProperty.RedProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingG.Checked = _extendProperty.GreenProperty.CouplingOptimizationEnhance;
            checkBox_EnableCouplingB.Checked = _extendProperty.BlueProperty.CouplingOptimizationEnhance;

            // 等级
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationLevel, _extendProperty.RedProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationLevel, _extendProperty.GreenProperty.CouplingOptimizationLevel);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationLevel, _extendProperty.BlueProperty.CouplingOptimizationLevel);


            // 系数
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationCoefficient,
                UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.RedProperty.CouplingOptimizationCoefficient)));
            // The stored register value is turned back into the displayed coefficient, reversing
            // what GetDataFromOrdinary does through UpdateRegByCoefficient.
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationCoefficient,
                UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.GreenProperty.CouplingOptimizationCoefficient)));
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationCoefficient,
                UpdateCoefficientByReg(Convert.ToDecimal(_extendProperty.BlueProperty.CouplingOptimizationCoefficient)));

            // 第一侧选择使能
            checkBox_EnableToRemoveBadPoints.Checked = _extendProperty.RedProperty.CouplingOptimizationOneEnable;
            checkBox_GCurrentWork.Checked = _extendProperty.GreenProperty.CouplingOptimizationOneEnable;
            checkBox_GEnableCouplingEnhan.Checked = _extendProperty.BlueProperty.CouplingOptimizationOneEnable;

            // 第一侧
            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationOne, _extendProperty.RedProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationOne, _extendProperty.GreenProperty.CouplingOptimizationOne);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationOne, _extendProperty.BlueProperty.CouplingOptimizationOne);
           
            // GAMMA2
            checkBox_gShadowEliminationEnable_2.Checked = _extendProperty.RedProperty.GammaTwoEnable;
            checkBox_gShadowEliminationEnable_3.Checked = _extendProperty.GreenProperty.GammaTwoEnable;
            checkBox_gShadowEliminationEnhanced.Checked = _extendProperty.BlueProperty.GammaTwoEnable;
            // 第二侧
            checkBox_GEnableCouplingToAdjust.Checked = _extendProperty.RedProperty.CouplingOptimizationTwoEnable;
            checkBox_GOpenCircuitProtection.Checked = _extendProperty.GreenProperty.CouplingOptimizationTwoEnable;
            checkBox_GradientOptimization.Checked = _extendProperty.BlueProperty.CouplingOptimizationTwoEnable;

            SetNumericUpDownControlValue(numericUpDown_RCouplingOptimizationTwo, _extendProperty.RedProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_GCouplingOptimizationTwo, _extendProperty.GreenProperty.CouplingOptimizationTwo);
            SetNumericUpDownControlValue(numericUpDown_BCouplingOptimizationTwo, _extendProperty.BlueProperty.CouplingOptimizationTwo);

            //低灰等级
            SetNumericUpDownControlValue(numericUpDown_LowGrayR, _extendProperty.RedProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_LowGrayG, _extendProperty.GreenProperty.LowGray);
            SetNumericUpDownControlValue(numericUpDown_LowGrayB, _extendProperty.BlueProperty.LowGray);

            //消影力度
            SetNumericUpDownControlValue(numericUpDown_REliminateShadowMoment, _extendProperty.RedProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowMoment, _extendProperty.GreenProperty.EliminateShadowMoment);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowMoment, _extendProperty.BlueProperty.EliminateShadowMoment);

            //消影时间
            SetNumericUpDownControlValue(numericUpDown_REliminateShadowTime, _extendProperty.RedProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_GEliminateShadowTime, _extendProperty.GreenProperty.EliminateShadowTime);
            SetNumericUpDownControlValue(numericUpDown_BEliminateShadowTime, _extendProperty.BlueProperty.EliminateShadowTime);
            //电流增益2
            SetNumericUpDownControlValue(numericUpDown_RCurrentGainTwo, _extendProperty.RedProperty.CurrentGainTwo);
            SetNumericUpDownControlValue(numericUpDown_GCurrentGainTwo, _extendProperty.GreenProperty.CurrentGainTwo);
            SetNumericUpDownControlValue(numericUpDown_BCurrentGainTwo, _extendProperty.BlueProperty.CurrentGainTwo);
            //灰阶显示效果增强开关
            checkBox_GradientoptimizationProR.Checked = _extendProperty.RedProperty.LowGrayDisplayEffectEnhance;
            checkBox_GradientoptimizationProG.Checked = _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance;
            checkBox_GradientoptimizationProB.Checked = _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance;
            //开启黑屏动态节能
            var energyMode = _extendProperty.BlackScreenDynamicConserveEnergy;
            // Any non-zero mode counts as switched on; the text box is shown when the feature is
            // off and the mode combo is shown when it is on.
            bool blackScreenSwitch = energyMode > 0;
            checkBox_GreenStar.Checked = blackScreenSwitch;
            _extendProperty.BlackScreenDynamicConserveEnergy = energyMode;
            textBox_BlackScreenDynamicConserveEnergy.Visible = !blackScreenSwitch;
            ComboBox_BlackScreenDynamicConserveEnergy.Visible = blackScreenSwitch;


            // These without-resistor gains are also used from the property by the resistance
            // calculation further down.
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantR, _extendProperty.WithourResistantRedGainOne);
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantG, _extendProperty.WithourResistantGreenGainOne);
            SetNumericUpDownControlValue(numericUpDown_WithoutResistantB, _extendProperty.WithourResistantBlueGainOne);

            if (blackScreenSwitch)
            {
                // Runs only when the mode is non-zero, so the index is at least 0; a stored 3
                // selects index 2.
                SetComBoxControlValue(ComboBox_BlackScreenDynamicConserveEnergy,
                    _extendProperty.BlackScreenDynamicConserveEnergy - 1);  //黑屏动态节能建(因为第一个是空值，所以控件要-1)
            }

            //耦合优化等级
            // STARTLEVEL2
            checkBox_OpenCurrentHalvedR.Checked = _extendProperty.RedProperty.CouplingOptimizationLevelEn;
            checkBox_OpenCurrentHalvedG.Checked = _extendProperty.GreenProperty.CouplingOptimizationLevelEn;
            checkBox_OpenCurrentHalvedB.Checked = _extendProperty.BlueProperty.CouplingOptimizationLevelEn;
            //GAMMA2
            SetNumericUpDownControlValue(numericUpDown_gammaredLow, _extendProperty.VRedProperty.GammaSmoothLowR);
            SetNumericUpDownControlValue(numericUpDown_gammagreenLow, _extendProperty.VRedProperty.GammaSmoothLowG);
            SetNumericUpDownControlValue(numericUpDown_gammablueLow, _extendProperty.VRedProperty.GammaSmoothLowB);
            SetNumericUpDownControlValue(numericUpDown_ROpenFast, _extendProperty.RedProperty.OpenFaster);
            SetNumericUpDownControlValue(numericUpDown_GOpenFast, _extendProperty.GreenProperty.OpenFaster);
            SetNumericUpDownControlValue(numericUpDown_BOpenFast, _extendProperty.BlueProperty.OpenFaster);

            //是否去除坏点
            checkBox_SetConfig.Checked = _extendProperty.RemoveBadPoints;
            // The bad-point button is usable only while bad-point removal is ticked.
            crystalButton_GetRidOfTheBadPoints.Enabled = checkBox_SetConfig.Checked;


             // The bad-point gains are always shown, whichever resistor mode is chosen.
             SetCurrentGain1();
            // This check sets IsOpenNoRes, the flag GetDataFromOrdinary branches on, so the branch
            // chosen when saving follows this combo as it stood at load time.
            if (comboBox_IsExternalResistor.SelectedIndex == 0)
            {
                _extendProperty.IsOpenNoRes = false;
                SetCurrentGain2();
            }
            else
            {
                _extendProperty.IsOpenNoRes = true;
                // Inverts the save formula: R = 18600 × gainOne × 0.01 / (level term × gain-two
                // term × GainNo), rounded to three decimals. Example: gainOne 100, level 0,
                // CurrentGainTwo 32 and RedGainNo 26 give 18600 / 1820 = 10.220, not the 10
                // originally entered, because of truncation on save. A GainNo of 0 with a positive
                // gain yields infinity, which the helper clamps to Maximum.
                SetNumericUpDownControlValueWithDouble(numericUpDown_Res,
                Math.Round(18600d * _extendProperty.WithourResistantRedGainOne * 0.01f /
             ((1 + 0.5 * _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel)
             * (70 + 0.4 * (_extendProperty.RedProperty.CurrentGainTwo - 32)) * _extendProperty.RedGainNo), 3));

                SetNumericUpDownControlValueWithDouble(numericUpDown_Ges, Math.Round(18600d * _extendProperty.WithourResistantGreenGainOne * 0.01f /
             ((1 + 0.5 * _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel)
             * (70 + 0.4 * (_extendProperty.GreenProperty.CurrentGainTwo - 32)) * _extendProperty.GreenGainNo), 3));
                SetNumericUpDownControlValueWithDouble(numericUpDown_Bes, Math.Round(18600d * _extendProperty.WithourResistantBlueGainOne * 0.01f /
             ((1 + 0.5 * _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel)
             * (70 + 0.4 * (_extendProperty.BlueProperty.CurrentGainTwo - 32)) * _extendProperty.BlueGainNo), 3));
            }
        }

        /// <summary>
        /// 设置NumericUpDown控件值
        /// </summary>
        /// <param name="ctrl">NumericUpDown控件</param>
        /// <param name="realValue">真实值</param>
        public void SetNumericUpDownControlValueWithDouble(System.Windows.Forms.Control ctrl, double realValue)
        {
            // Controls that are not NumericUpDown are ignored without an error.
            if (ctrl is NumericUpDown)
            {
                NumericUpDown numericUpDown = (NumericUpDown)ctrl;
                // The bounds are truncated to int before the comparison, so any fractional part of
                // Minimum or Maximum is dropped.
                int minimum = (int)numericUpDown.Minimum;
                int maximum = (int)numericUpDown.Maximum;
                // Out-of-range values are clamped rather than rejected; for example, 150.3 against
                // a Maximum of 100 sets 100.
                if (realValue < minimum)
                {
                    numericUpDown.Value = minimum;
                }
                else if (realValue > maximum)
                {
                    numericUpDown.Value = maximum;
                }
                else
                {
                    numericUpDown.Value = (decimal)realValue;
                }
                // Text is refreshed so that the displayed string matches the assigned Value.
                numericUpDown.Text = numericUpDown.Value.ToString();
            }
        }
        #endregion


        #region 按按钮发送寄存器数据到硬件
        /// <summary>
        /// 按按钮发送寄存器数据到硬件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        /// <summary>
        /// 发送参数到硬件
        /// </summary>
        private void SendRegData()
        {
            // Nothing is saved or sent when no extended property is attached.
            if (_extendProperty == null)
            {
                return;
            }
                // Saves first, so the packed bytes reflect what the current panel shows rather
                // than the last save.
                SaveDataParam();
                //发送全局寄存器
                Byte[] registerArray = _extendProperty.GetFourthGroupBytes();
                if (registerArray != null)
                {
                    // The global group goes to its own hardware address with an empty label; a
                    // null group is skipped.
                    SendRegDataToHW(0x20000F5, registerArray, "");
                }

                //发送专有寄存器
                registerArray = _extendProperty.GetSpecialGroupBytes(); //获取芯片专有寄存器数据
                // The chip-specific group is sent separately, to a different address, and is also
                // skipped when null.
                if (registerArray != null)
                {
                    SendRegDataToHW(0x1B000000, registerArray, "SendRegistorDataToHW");
                }          
        }
        #endregion



        #region 按按钮发送默认参数数值到芯片
        /// <summary>
        /// 按按钮发送默认参数数值到芯片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefalutValue_Click(object sender, EventArgs e)
        {
            // After the registers are reset to factory values, the scan-board and display values
            // are reapplied to the property.
            _extendProperty.SetChipRegisterDefaultValue();//设置芯片寄存器为出厂值
            ResetScanPropParams();
            //根据界面显示来更新界面
            if (panel_Expert.Visible)
            {
                // The mode flag follows the visible panel, so a later SaveDataParam reads from the
                // same panel that is refreshed here.
                _extendProperty.IsAdvancedMode = true;
                UpdateAdvanceUI();
            }
            else
            {
                _extendProperty.IsAdvancedMode = false;
                UpdateOrdinaryUI();
            }
        }
        #endregion


        #region 保存界面数据

        /// <summary>
        /// 保存界面数据
        /// </summary>
        public override void SaveDataParam()
        {
            // The flag decides which panel is authoritative; the other panel's controls are not
            // read.
            if (_extendProperty.IsAdvancedMode)
            {
                GetDataFromAdvance();
            }
            else
            {
                GetDataFromOrdinary();
            }
            // Runs after the panel is read, so the scan-board and display values override anything
            // the panel wrote to the same fields.
            ResetScanPropParams();

        }

        private void ResetScanPropParams() 
        {

            // ScanType comes from the current scan board's LED module and is narrowed to a byte;
            // the other four values come from this control's own fields.
            _extendProperty.ScanType = (Byte)_scanBoardProperty.StandardLedModuleProp.ScanType;
            _extendProperty.DisplayRefreshRate = _displayRefreshRate;
            _extendProperty.LineGraydepth = _lineGraydepth;
            _extendProperty.GclkFrequencyCoefficient = _gclkFrequencyCoefficient;
            _extendProperty.HighGrayIndependentRefresh = _highGrayIndependentRefresh;
        }
        #endregion
    }
}
