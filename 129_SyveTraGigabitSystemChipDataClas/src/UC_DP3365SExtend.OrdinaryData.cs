namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// 3365S芯片批量设置
    /// </summary>
    public partial class UC_DP3365SExtend : UC_ChipExtendBase, IChipGroupMember
    {
#if DP3365S_FIELD_COPY
        /// <summary>
        /// 保存当前芯片使用的扩展属性信息
        /// </summary>
        private ChipDP3365SRGBVExtendProperty _extendProperty = null;
#endif

        /// <summary>
        /// 将界面上的数据保存到芯片中
        /// </summary>
        private void GetDataFromOrdinary()
        {
            // If the property or any one colour property is missing, nothing is copied. A partial
            // write would leave the chip configuration mixing old and new values.
            if ((_extendProperty == null)
                || (_extendProperty.RedProperty == null)
                ||(_extendProperty.GreenProperty == null)
                ||(_extendProperty.BlueProperty == null))
            {
                return;
            }

            /**************0P0***************/
            _extendProperty.IsExternalResistor = (byte)this.comboBox_IsExternalResistor.SelectedIndex;//外部电阻使能
            _extendProperty.RedProperty.ConstantCurrentOutputInflectPointLevel = (byte)this.ComboBox_RConstantCurrentOutputInflectPointLevel.SelectedIndex;//拐点等级
            _extendProperty.GreenProperty.ConstantCurrentOutputInflectPointLevel = (byte)this.ComboBox_GConstantCurrentOutputInflectPointLevel.SelectedIndex;//拐点等级
            _extendProperty.BlueProperty.ConstantCurrentOutputInflectPointLevel = (byte)this.ComboBox_BConstantCurrentOutputInflectPointLevel.SelectedIndex;//拐点等级
            // Casting a NumericUpDown decimal to byte drops any fraction and throws
            // OverflowException outside 0..255. Every control read this way must keep its range
            // within a byte.
            _extendProperty.RedProperty.LowGrayPittingOptimization = (byte)this.numericUpDown_RLowGrayPittingOptimization.Value;
            _extendProperty.GreenProperty.LowGrayPittingOptimization = (byte)this.numericUpDown_GLowGrayPittingOptimization.Value;
            _extendProperty.BlueProperty.LowGrayPittingOptimization = (byte)this.numericUpDown_BLowGrayPittingOptimization.Value;
            _extendProperty.RedProperty.EliminateShadowLevel = (byte)this.numericUpDown_REliminateShadowLevel.Value;
            _extendProperty.GreenProperty.EliminateShadowLevel = (byte)this.numericUpDown_GEliminateShadowLevel.Value;
            _extendProperty.BlueProperty.EliminateShadowLevel = (byte)this.numericUpDown_BEliminateShadowLevel.Value;
            _extendProperty.RedProperty.GammaSmoothLow = (byte)this.numericUpDown_gammaredLow.Value;
            _extendProperty.GreenProperty.GammaSmoothLow = (byte)this.numericUpDown_gammagreenLow.Value;
            _extendProperty.BlueProperty.GammaSmoothLow = (byte)this.numericUpDown_gammablueLow.Value;
            // VRedProperty holds the R, G and B lower limits side by side. It is given the same
            // control values as the per-colour properties, so the two copies stay equal.
            _extendProperty.VRedProperty.GammaSmoothLowR = (byte)this.numericUpDown_gammaredLow.Value;
            _extendProperty.VRedProperty.GammaSmoothLowG = (byte)this.numericUpDown_gammagreenLow.Value;
            _extendProperty.VRedProperty.GammaSmoothLowB = (byte)this.numericUpDown_gammablueLow.Value;
            _extendProperty.RedProperty.GammaTwoEnable = this.checkBox_gShadowEliminationEnable_2.Checked;
            _extendProperty.GreenProperty.GammaTwoEnable = this.checkBox_gShadowEliminationEnable_3.Checked;
            _extendProperty.BlueProperty.GammaTwoEnable = this.checkBox_gShadowEliminationEnhanced.Checked;
            // Each colour gets its own register word 5, built from the Gamma value and lower limit
            // as typed. The lower limit used is the control value, not the GammaSmoothLow just
            // stored.
            GammaChange((int)this.numericUpDown_RGammaSmooth.Value, (int)this.numericUpDown_gammaredLow.Value, _extendProperty.RedProperty);
            GammaChange((int)this.numericUpDown_GGammaSmooth.Value, (int)this.numericUpDown_gammagreenLow.Value, _extendProperty.GreenProperty);
            GammaChange((int)this.numericUpDown_BGammaSmooth.Value, (int)this.numericUpDown_gammablueLow.Value, _extendProperty.BlueProperty);
            // The typed Gamma values are also kept unpacked here, next to the packed form written
            // by GammaChange.
            _extendProperty.VRedProperty.GammaSmoothR = (byte)this.numericUpDown_RGammaSmooth.Value;
            _extendProperty.VRedProperty.GammaSmoothG = (byte)this.numericUpDown_GGammaSmooth.Value;
            _extendProperty.VRedProperty.GammaSmoothB = (byte)this.numericUpDown_BGammaSmooth.Value;

            /**************高频耦合增强***************/
            _extendProperty.RedProperty.CouplingOptimizationEnable = this.checkBox_BlueStar.Checked;
            // Control names do not match the colour or feature they feed. The pairing written here
            // is the real mapping, so moving or renaming controls must keep each checkbox on the
            // same colour and property.
            _extendProperty.GreenProperty.CouplingOptimizationEnable = this.checkBox_BOpenCircuitProtection.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnable = this.checkBox_enableEnhanceFirsScan.Checked;
            _extendProperty.RedProperty.CouplingOptimizationEnhance = this.checkBox_EnableCouplingR.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationEnhance = this.checkBox_EnableCouplingG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationEnhance = this.checkBox_EnableCouplingB.Checked;
            _extendProperty.RedProperty.CouplingOptimizationLevel = (byte)this.numericUpDown_RCouplingOptimizationLevel.Value;
            _extendProperty.GreenProperty.CouplingOptimizationLevel = (byte)this.numericUpDown_GCouplingOptimizationLevel.Value;
            _extendProperty.BlueProperty.CouplingOptimizationLevel = (byte)this.numericUpDown_BCouplingOptimizationLevel.Value;
            _extendProperty.RedProperty.CouplingOptimizationLevelEn = this.checkBox_OpenCurrentHalvedR.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationLevelEn = this.checkBox_OpenCurrentHalvedG.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationLevelEn = this.checkBox_OpenCurrentHalvedB.Checked;
            _extendProperty.RedProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_RCouplingOptimizationCoefficient.Value));
            _extendProperty.GreenProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_GCouplingOptimizationCoefficient.Value));
            _extendProperty.BlueProperty.CouplingOptimizationCoefficient = UpdateRegByCoefficient(Convert.ToDecimal(this.numericUpDown_BCouplingOptimizationCoefficient.Value));
            _extendProperty.RedProperty.CouplingOptimizationOneEnable = this.checkBox_EnableToRemoveBadPoints.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationOneEnable = this.checkBox_GCurrentWork.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationOneEnable = this.checkBox_GEnableCouplingEnhan.Checked;
            _extendProperty.RedProperty.CouplingOptimizationOne = (byte)this.numericUpDown_RCouplingOptimizationOne.Value;
            _extendProperty.GreenProperty.CouplingOptimizationOne = (byte)this.numericUpDown_GCouplingOptimizationOne.Value;
            _extendProperty.BlueProperty.CouplingOptimizationOne = (byte)this.numericUpDown_BCouplingOptimizationOne.Value;
            _extendProperty.RedProperty.CouplingOptimizationTwo = (byte)this.numericUpDown_RCouplingOptimizationTwo.Value;
            _extendProperty.GreenProperty.CouplingOptimizationTwo = (byte)this.numericUpDown_GCouplingOptimizationTwo.Value;
            _extendProperty.BlueProperty.CouplingOptimizationTwo = (byte)this.numericUpDown_BCouplingOptimizationTwo.Value;
            _extendProperty.RedProperty.LowGray = (byte)this.numericUpDown_LowGrayR.Value;
            _extendProperty.GreenProperty.LowGray = (byte)this.numericUpDown_LowGrayG.Value;
            _extendProperty.BlueProperty.LowGray = (byte)this.numericUpDown_LowGrayB.Value;
            _extendProperty.RedProperty.CouplingOptimizationTwoEnable = this.checkBox_GEnableCouplingToAdjust.Checked;
            _extendProperty.GreenProperty.CouplingOptimizationTwoEnable = this.checkBox_GOpenCircuitProtection.Checked;
            _extendProperty.BlueProperty.CouplingOptimizationTwoEnable = this.checkBox_GradientOptimization.Checked;

            /**************弹性参数***************/
            _extendProperty.RedProperty.EliminateShadowMoment = (byte)this.numericUpDown_REliminateShadowMoment.Value;
            _extendProperty.GreenProperty.EliminateShadowMoment = (byte)this.numericUpDown_GEliminateShadowMoment.Value;
            _extendProperty.BlueProperty.EliminateShadowMoment = (byte)this.numericUpDown_BEliminateShadowMoment.Value;
            _extendProperty.RedProperty.EliminateShadowTime = (byte)this.numericUpDown_REliminateShadowTime.Value;
            _extendProperty.GreenProperty.EliminateShadowTime = (byte)this.numericUpDown_GEliminateShadowTime.Value;
            _extendProperty.BlueProperty.EliminateShadowTime = (byte)this.numericUpDown_BEliminateShadowTime.Value;
            _extendProperty.RedProperty.OpenAdd = this.checkBox_LowAshColorR.Checked;
            _extendProperty.GreenProperty.OpenAdd = this.checkBox_LowAshColorG.Checked;
            _extendProperty.BlueProperty.OpenAdd = this.checkBox_LowAshColorB.Checked;
            _extendProperty.RedProperty.OpenFaster = (byte)this.numericUpDown_ROpenFast.Value;
            _extendProperty.GreenProperty.OpenFaster = (byte)this.numericUpDown_GOpenFast.Value;
            _extendProperty.BlueProperty.OpenFaster = (byte)this.numericUpDown_BOpenFast.Value;
            _extendProperty.RedProperty.EliminateShadowLevelEnable = this.checkBox_rShadowEliminationEnhanced.Checked;
            _extendProperty.GreenProperty.EliminateShadowLevelEnable = this.checkBox_rShadowEliminationEnable_2.Checked;
            _extendProperty.BlueProperty.EliminateShadowLevelEnable = this.checkBox_rShadowEliminationEnable_3.Checked;
            _extendProperty.RedProperty.CurrentGainTwo = (byte)this.numericUpDown_RCurrentGainTwo.Value;
            _extendProperty.GreenProperty.CurrentGainTwo = (byte)this.numericUpDown_GCurrentGainTwo.Value;
            _extendProperty.BlueProperty.CurrentGainTwo = (byte)this.numericUpDown_BCurrentGainTwo.Value;
            _extendProperty.RedProperty.LowGrayDisplayEffectEnhance = this.checkBox_GradientoptimizationProR.Checked;
            _extendProperty.GreenProperty.LowGrayDisplayEffectEnhance = this.checkBox_GradientoptimizationProG.Checked;
            _extendProperty.BlueProperty.LowGrayDisplayEffectEnhance = this.checkBox_GradientoptimizationProB.Checked;

            /*************黑屏动态调节省电*************/
            var checkOpenNoRes = this.checkBox_GreenStar.Checked;
            // When the switch is off, 0 is stored. When it is on, the combo index is shifted by
            // one, so index 0 becomes 1 and index 2 becomes 3. With the switch on and nothing
            // selected, SelectedIndex is -1, which also yields 0.
            _extendProperty.BlackScreenDynamicConserveEnergy = (byte)(checkOpenNoRes ? this.ComboBox_BlackScreenDynamicConserveEnergy.SelectedIndex + 1 : 0);

            /**************消除BAD POINTS***************/
            _extendProperty.RemoveBadPoints = this.checkBox_SetConfig.Checked;
            int redGainValue = 0;
            int greenGainValue = 0;
            int blueGainValue = 0;
            // The gains start at 0 and are filled through ref. If the call leaves them untouched,
            // zeros are stored.
            this.uC_ChipCurrentGain1.GetCurrentGain(out redGainValue, out greenGainValue, out blueGainValue);
            // The int-to-byte cast keeps only the low eight bits, so a gain of 300 would be stored
            // as 44.
            _extendProperty.RomoveBadPointsRedGain = (byte)redGainValue;
            _extendProperty.RomoveBadPointsGreenGain = (byte)greenGainValue;
            _extendProperty.RomoveBadPointsBlueGain = (byte)blueGainValue;

            /**************电流增益***************/
            if (!_extendProperty.IsOpenNoRes)
            {
                // Only one set of gains is refreshed, chosen by IsOpenNoRes. In resistor mode the
                // no-resistor voltages and *GainNo keep their previous values. In no-resistor mode
                // RedGain, GreenGain and BlueGain keep theirs.
                int redCurrentGain = 0;
                int greenCurrentGain = 0;
                int blueCurrentGain = 0;
                this.uC_ChipCurrentGain2.GetCurrentGain(out redCurrentGain, out greenCurrentGain, out blueCurrentGain);
                // These gains are stored as int, so unlike the bad-point gains above they are not
                // cut to eight bits.
                _extendProperty.RedGain = redCurrentGain;
                _extendProperty.GreenGain = greenCurrentGain;
                _extendProperty.BlueGain = blueCurrentGain;
            }
            else
            {
                // The typed voltage is kept as a byte in 0.01 V steps; e.g. 150 means 1.50 V. The
                // same control value is then converted into a gain below.
                _extendProperty.WithourResistantRedGainOne = (byte)this.numericUpDown_WithoutResistantR.Value;
                _extendProperty.WithourResistantGreenGainOne = (byte)this.numericUpDown_WithoutResistantG.Value;
                _extendProperty.WithourResistantBlueGainOne = (byte)this.numericUpDown_WithoutResistantB.Value;
                // This must stay after the inflect-point levels and CurrentGainTwo are copied into
                // the colour properties above. The gain calculation reads those property values,
                // not the controls.
                this.SetResistance(this.numericUpDown_Res.Value, this.numericUpDown_Ges.Value, this.numericUpDown_Bes.Value,
                    (double)this.numericUpDown_WithoutResistantR.Value, (double)this.numericUpDown_WithoutResistantG.Value,
                    (double)this.numericUpDown_WithoutResistantB.Value);
            }
        }

        /// <summary>
        /// 计算无电阻饱和压降值
        /// </summary>
        /// <param name="redGe">红色电阻</param>
        /// <param name="greenGe">绿色电阻</param>
        /// <param name="blueGe">蓝色电阻</param>
        /// <param name="redGainOne">红色无电阻值</param>
        /// <param name="greenGainOne">绿色无电阻值</param>
        /// <param name="blueGainOne">蓝色无电阻值</param>
        private void SetResistance(decimal redGe, decimal greenGe, decimal blueGe, double redGainOne, double greenGainOne, double blueGainOne)
        {
            // The results go to the *GainNo fields as ushort, so any fraction of the computed gain
            // is dropped.
            _extendProperty.RedGainNo = this.ExternalResistanceToIRedGain((float)this.numericUpDown_Res.Value, (float)this.numericUpDown_WithoutResistantR.Value, _extendProperty.RedProperty);
            _extendProperty.GreenGainNo = this.ExternalResistanceToIGreenGain((float)this.numericUpDown_Ges.Value, (float)this.numericUpDown_WithoutResistantG.Value, _extendProperty.GreenProperty);
            _extendProperty.BlueGainNo = this.ExternalResistanceToIBlueGain((float)this.numericUpDown_Bes.Value, (float)this.numericUpDown_WithoutResistantB.Value, _extendProperty.BlueProperty);
        }

        /// <summary>
        /// 红色通道外部电阻计算
        /// </summary>
        /// <param name="redResistant">红通道原始电阻值</param>
        /// <param name="redGainOne">设置的无电阻值饱和压降(R uint:0.01V)</param>
        /// <param name="chipDP3365SExtendProperty">芯片扩展属性</param>
        /// <returns>红色通道的电流增益值</returns>
        private ushort ExternalResistanceToIRedGain(float redResistant, float redGainOne, ChipDP3365SExtendProperty chipDP3365SExtendProperty)
        {
            // Gain = 18600 / resistance * (voltage in 0.01 V) / ((1 + 0.5 * inflect level) * (70 +
            // 0.4 * (CurrentGainTwo - 32))). Worked number: resistance 10, voltage 100, level 0
            // and CurrentGainTwo 32 give 1860 * 1.00 / 70 = 26.57, which is stored as 26. The cast
            // truncates and does not round. Both factors of the divisor stay positive for any byte
            // input; the smallest is 57.2 at CurrentGainTwo 0. The resistance must be non-zero for
            // a meaningful result.
            return (ushort)(18600f / redResistant * (redGainOne * 0.01f) / ((1 + 0.5 * chipDP3365SExtendProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (chipDP3365SExtendProperty.CurrentGainTwo - 32))));
        }

        /// <summary>
        /// 绿色通道外部电阻计算
        /// </summary>
        /// <param name="greenResistant">绿通道原始电阻值</param>
        /// <param name="greenGainOne">设置的无电阻值饱和压降  G uint:0.01V</param>
        /// <param name="chipDP3365SExtendProperty">芯片扩展属性</param>
        /// <returns>绿色通道的电流增益值</returns>
        private ushort ExternalResistanceToIGreenGain(float greenResistant, float greenGainOne, ChipDP3365SExtendProperty chipDP3365SExtendProperty)
        {
            // Same formula as the red channel. Changing one channel's constants without the other
            // two makes the colours scale differently.
            return (ushort)(18600f / greenResistant * (greenGainOne * 0.01f) / ((1 + 0.5 * chipDP3365SExtendProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (chipDP3365SExtendProperty.CurrentGainTwo - 32))));
        }

        /// <summary>
        /// 蓝色通道外部电阻计算
        /// </summary>
        /// <param name="blueResistant">蓝通道原始电阻值</param>
        /// <param name="blueGainOne">设置的无电阻值饱和压降  B uint:0.01V</param>
        /// <param name="chipDP3365SExtendProperty">芯片扩展属性</param>
        /// <returns>蓝色通道的电流增益值</returns>
        private ushort ExternalResistanceToIBlueGain(float blueResistant, float blueGainOne, ChipDP3365SExtendProperty chipDP3365SExtendProperty)
        {
            // Same formula as the red channel. Each step of CurrentGainTwo away from 32 moves the
            // second divisor factor by 0.4.
            return (ushort)(18600f / blueResistant * (blueGainOne * 0.01f) / ((1 + 0.5 * chipDP3365SExtendProperty.ConstantCurrentOutputInflectPointLevel) * (70 + 0.4 * (chipDP3365SExtendProperty.CurrentGainTwo - 32))));
        }

        /// <summary>
        /// 将Gamma值写入寄存器的各个位
        /// </summary>
        /// <param name="valueA">Gamma值</param>
        /// <param name="valueB">Gamma下限</param>
        /// <param name="extendProperty">芯片扩展属性</param>
        private void GammaChange(int valueA, int valueB, ChipDP3365SExtendProperty extendProperty)
        {
            // DP00 is the offset applied to the quotient in bits 2..0. When DoublePin is false,
            // one is subtracted here and GetGammaSmoth adds it back. When DoublePin is true, the
            // quotient is stored unchanged.
            int DP00 = extendProperty.DoublePin ? 0 : 1;
            // R2CA is the step size that splits the Gamma value into quotient and remainder: 8
            // when Beip is set, 4 otherwise. GetGammaSmoth must use the same step, so both methods
            // read Beip the same way.
            int R2CA = extendProperty.Beip ? 8 : 4;
            if (valueA != 0)
            {
                // Bit 7 is cleared only when both the Gamma value and its lower limit are exact
                // multiples of R2CA. Otherwise it is set. The lower limit affects only this flag
                // and bit 3; it is not written into the register fields.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5]
                    , 7
                    , 7
                    , (ushort)(valueA % R2CA == 0 && valueB % R2CA == 0 ? 0 : 1));
                // Bit 3 is cleared only when both values are below one step (R2CA). It is set as
                // soon as either reaches R2CA, e.g. 3 and 9 with a step of 4.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5]
                    , 3
                    , 3
                    , (ushort)(valueA < R2CA && valueB < R2CA ? 0 : 1));
                // Bits 6..4 hold the remainder, valueA % R2CA. This is 0..3 with a step of 4 and
                // 0..7 with a step of 8, so it always fits the three-bit field.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5]
                    , 6
                    , 4
                    , (ushort)(valueA % R2CA));
                // Bits 2..0 hold the quotient minus DP00, or 0 below one step. Worked number with
                // a step of 4 and DP00 = 1: valueA = 13, valueB = 2 gives bit 7 = 1, bit 3 = 1,
                // bits 6..4 = 1 and bits 2..0 = 13 / 4 - 1 = 2. The field is three bits wide.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5]
                    , 2
                    , 0
                    , (ushort)(valueA >= R2CA ? (valueA / R2CA) - DP00 : 0));
            }
            else
            {
                // A Gamma value of zero clears the whole low byte, flags included, whatever the
                // lower limit is. Bits above 7 are left as they were.
                extendProperty.RegValue[5] = UShortOperation.SetBitsValue(extendProperty.RegValue[5]
                    , 7
                    , 0
                    , (ushort)0);
            }
        }

        /// <summary>
        /// 计算得到Gamma值
        /// </summary>
        /// <param name="extendProperty">芯片扩展属性</param>
        /// <returns>芯片Gamma值</returns>
        private int GetGammaSmoth(ChipDP3365SExtendProperty extendProperty)
        {
            int DP00 = extendProperty.DoublePin ? 0 : 1;
            int R2CA = extendProperty.Beip ? 8 : 4;
            int value1 = UShortOperation.GetBitsValue(extendProperty.RegValue[5]
                , 6
                , 4);
            int value2 = UShortOperation.GetBitsValue(extendProperty.RegValue[5]
                , 2
                , 0);
            int value3 = UShortOperation.GetBitsValue(extendProperty.RegValue[5]
                , 3
                , 3);
            // A zero quotient field with bit 3 clear, or with a lower limit of one step or more,
            // is read as "below one step", so only the remainder is returned.
            if (value2 == 0 && (value3 == 0 || extendProperty.GammaSmoothLow >= R2CA))
            {
                return value1;
            }
            else
            {
                // This rebuilds the value from the quotient and remainder. Using the example
                // above, (2 + 1) * 4 + 1 = 13. With a step of 8 and DP00 = 0, bits 2..0 = 2 and
                // bits 6..4 = 5 give (2 + 0) * 8 + 5 = 21.
                return (value2 + DP00) * R2CA + value1;
            }
        }

        // The controls of this region are declared in UC_DP3365SExtend.cs as well (that copy is built).
#if DP3365S_FIELD_COPY
        #region 扩展属性
        /// <summary>
        /// 消除坏点开关
        /// </summary>
        private CheckBox checkBox_SetConfig;
        /// <summary>
        /// 蓝色 弹性参数消除亮星 消除时刻（3700+该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowMoment;
        /// <summary>
        /// 绿色 弹性参数消除亮星 消除时刻（3700+该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowMoment;
        /// <summary>
        /// 红色 弹性参数消除亮星 消除时刻（3700+该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowMoment;
        /// <summary>
        /// 蓝色 弹性参数消除亮星 消除亮度等级
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowLevel;
        /// <summary>
        /// 蓝色 弹性参数消除亮星 消除时间（该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BEliminateShadowTime;
        /// <summary>
        /// 绿色 弹性参数消除亮星 消除亮度等级
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowLevel;
        /// <summary>
        /// 绿色 弹性参数消除亮星 消除时间（该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GEliminateShadowTime;
        /// <summary>
        /// 红色 弹性参数消除亮星 消除亮度等级
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowLevel;
        /// <summary>
        /// 红色 弹性参数消除亮星 消除时间（该参数 * 22us(2MHz)）
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_REliminateShadowTime;
        /// <summary>
        /// 耦合优化1路范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationOne;
        /// <summary>
        /// 耦合优化1路范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationOne;
        /// <summary>
        /// 耦合优化1路范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationOne;
        /// <summary>
        /// 耦合优化双向传输开启条件
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationLevel;
        /// <summary>
        /// 低灰皮点优化范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BLowGrayPittingOptimization;
        /// <summary>
        /// 蓝色 耦合自适应 自适应调节系数
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationCoefficient;
        /// <summary>
        /// 绿色 耦合优化双向传输开启条件
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationLevel;
        /// <summary>
        /// 低灰皮点优化范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GLowGrayPittingOptimization;
        /// <summary>
        /// 绿色 耦合自适应 自适应调节系数
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationCoefficient;
        /// <summary>
        /// 红色 低灰皮点优化范围
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RLowGrayPittingOptimization;
        /// <summary>
        /// 红色 耦合优化双向传输开启条件
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationLevel;
        /// <summary>
        /// 耦合自适应 自适应调节系数
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationCoefficient;
        /// <summary>
        /// 红色 第一组灰阶初始平滑段Gamma值低8位
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RGammaSmooth;
        /// <summary>
        /// 绿色 启用Gamma两点特性
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_3;
        /// <summary>
        /// 蓝色 启用Gamma两点特性
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnhanced;
        /// <summary>
        /// 红色 启用Gamma两点特性
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_gShadowEliminationEnable_2;
        /// <summary>
        /// 绿色 EnableCouplingEnhance
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingG;
        /// <summary>
        /// 蓝色 耦合优化增强
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingB;
        /// <summary>
        /// 红色 耦合优化增强
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnableCouplingR;
        /// <summary>
        /// 绿色 耦合优化使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_BOpenCircuitProtection;
        /// <summary>
        /// 蓝色 耦合优化使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_enableEnhanceFirsScan;
        /// <summary>
        /// 红色 耦合优化使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_BlueStar;
        /// <summary>
        /// 绿色 低灰平滑效果强化
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProG;
        /// <summary>
        /// 蓝色 低灰平滑效果强化
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProB;
        /// <summary>
        /// 红色 低灰平滑效果强化
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GradientoptimizationProR;
        /// <summary>
        /// 蓝色 第一组灰阶初始平滑段Gamma值低8位
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BGammaSmooth;
        /// <summary>
        /// 绿色 第一组灰阶初始平滑段Gamma值低8位
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GGammaSmooth;
        /// <summary>
        /// 绿色 消除亮度等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_2;
        /// <summary>
        /// 蓝色 消除亮度等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnable_3;
        /// <summary>
        /// 红色 消除亮度等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_rShadowEliminationEnhanced;
        /// <summary>
        /// 蓝色 恒流输出拐点等级
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip ComboBox_BConstantCurrentOutputInflectPointLevel;
        /// <summary>
        /// 绿色 恒流输出拐点等级
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip ComboBox_GConstantCurrentOutputInflectPointLevel;
        /// <summary>
        /// 红色 恒流输出拐点等级
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip ComboBox_RConstantCurrentOutputInflectPointLevel;
        /// <summary>
        /// 黑屏动态调节省电 (最低档同步关闭为0，内置电阻模式下，最低档关闭短路保护功能)
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip ComboBox_BlackScreenDynamicConserveEnergy;
        /// <summary>
        /// 蓝色 调整OC增益
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCurrentGainTwo;
        /// <summary>
        /// 绿色 调整OC增益
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCurrentGainTwo;
        /// <summary>
        /// 红色 调整OC增益
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCurrentGainTwo;
        /// <summary>
        /// 是否外接电阻
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_IsExternalResistor;
        /// <summary>
        /// 黑屏动态调节省电开关
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GreenStar;
        /// <summary>
        /// 电流增益
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain2;
        /// <summary>
        /// 红色 耦合优化1路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnableToRemoveBadPoints;
        /// <summary>
        /// 蓝色 耦合优化1路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingEnhan;
        /// <summary>
        /// 绿色 耦合优化1路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GCurrentWork;
        /// <summary>
        /// 蓝色 无电阻值饱和压降
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantB;
        /// <summary>
        /// 绿色 无电阻值饱和压降
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantG;
        /// <summary>
        /// 红色 无电阻值饱和压降
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_WithoutResistantR;
        /// <summary>
        /// 红色电阻
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Res;
        /// <summary>
        /// 绿色电阻
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Ges;
        /// <summary>
        /// 蓝色电阻
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Bes;
        /// <summary>
        /// 红色 Gamma下限
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_gammaredLow;
        /// <summary>
        /// 绿色 Gamma下限
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_gammagreenLow;
        /// <summary>
        /// 蓝色 Gamma下限
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_gammablueLow;
        /// <summary>
        /// 绿色 耦合优化2路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GOpenCircuitProtection;
        /// <summary>
        /// 蓝色 耦合优化2路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GradientOptimization;
        /// <summary>
        /// 红色 耦合优化2路使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_GEnableCouplingToAdjust;
        /// <summary>
        /// 蓝色 耦合优化2路值
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BCouplingOptimizationTwo;
        /// <summary>
        /// 绿色 耦合优化2路值
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GCouplingOptimizationTwo;
        /// <summary>
        /// 红色 耦合优化2路值
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_RCouplingOptimizationTwo;
        /// <summary>
        /// 消除坏点电流增益
        /// </summary>
        private UC_ChipCurrentGain uC_ChipCurrentGain1;
        /// <summary>
        /// 蓝色 耦合优化等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedB;
        /// <summary>
        /// 绿色 耦合优化等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedG;
        /// <summary>
        /// 红色 耦合优化等级使能
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_OpenCurrentHalvedR;
        /// <summary>
        /// 蓝色 无电阻低灰皮点优化范围微调
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayB;
        /// <summary>
        /// 绿色 无电阻低灰皮点优化范围微调
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayG;
        /// <summary>
        /// 红色 无电阻低灰皮点优化范围微调
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_LowGrayR;
        /// <summary>
        /// 蓝色 无电阻耦合自适应启动速度
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_BOpenFast;
        /// <summary>
        /// 绿色 无电阻耦合自适应启动速度
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_GOpenFast;
        /// <summary>
        /// 红色 无电阻耦合自适应启动速度
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ROpenFast;
        /// <summary>
        /// 蓝色 无电阻保证低灰色温开关
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LowAshColorB;
        /// <summary>
        /// 红色 无电阻保证低灰色温开关
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LowAshColorR;
        /// <summary>
        /// 绿色 无电阻保证低灰色温开关
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_LowAshColorG;
        #endregion
#endif
    }
}
