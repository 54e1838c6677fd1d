/*
 * Decodes one register packet from the chip into the view-model properties the register page
 * shows. Each call first rebuilds two values that depend on cached registers. It then switches on
 * the packet's zero-based address and turns its R, G, B and V bytes into the matching properties.
 * Several settings are split across two addresses. The case for each half reads the other half
 * from RegisterList, so a combined value is only correct when the cached partner entry is current.
 * When the selected chip plugin reports the HeiRe frequency version, some decoded values are
 * copied to every view model in ListTransfer.
 */
using ChipCommon;
using ChipCommon.Interfaces;
using ChipCommon.Model;

using GalaSoft.MvvmLight;


using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using System.Windows.Controls;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// 芯片可切换的UI, 同时也可以附加"芯片独有参数设置"
    /// </summary>
    public partial class UC_DP3370S_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        #region set package
        /// <summary>
        /// 用于界面更新数据，若MVVM用Binding式则忽略
        /// </summary>
        /// <param name="register"></param>
        public void SetUCPropertyValue(Register register)
        {
            // Nothing is decoded without a cached register list or a register whose Index is at
            // least 1. Index is one-based, so Index 0 would map to case -1. The combined reads
            // below index RegisterList up to position 22, and case 26 reads position 27, so the
            // list needs at least 28 entries or those reads throw.
            if (RegisterList == null || register == null || register.Index < 1) return;
            //判断是否是虚拟寄存器集合
            bool isVSReg = global::ChipCommon.ConstValue.NowSelectChipCommon.ChipPlugin.VsFreqVersion == Common.Public.Enums.FreVerionEnum.HeiRe;
            // MaxGrayLevel is an 11-bit value rebuilt on every call, whatever register arrived.
            // Bits 6..0 of entry 2's R give the low seven bits, bit 3 of entry 18's R adds 128,
            // and bits 7..5 of entry 22's R add multiples of 256. Example: 100, 1 and 2 give 100 +
            // 128 + 512 = 740, and the largest result is 127 + 128 + 1792 = 2047.
            MaxGrayLevel = (int)UIntOperation.GetBitsValue(this.RegisterList[2].R, 6, 0) + (int)UIntOperation.GetBitsValue(this.RegisterList[18].R, 3, 3) * 128 + (int)UIntOperation.GetBitsValue(this.RegisterList[22].R, 7, 5) * 256;
            // Taken from the cached entry 16 on every call. Case 16 overwrites it from the
            // incoming register, so when address 0x10 itself arrives, its new bit 0 wins.
            GammaSmoothnessLowSync = (byte)UIntOperation.GetBitsValue(this.RegisterList[16].V, 0, 0) == 1;
            // Index is one-based, while the cases and the RegisterList positions are zero-based
            // addresses. Example: Index 4 selects case 3 (address 0x03), which reads its partner
            // from RegisterList[21], and case 21 reads RegisterList[3] back. An Index above 31
            // matches no case and changes only the two values computed above.
            switch (register.Index - 1)
            {
                #region 0 0x00	UL
                case 0:
                    // Bit 2 of V. Case 7 also writes IsExternalResistor, from bit 7 of R, so
                    // whichever of the two registers is handled last decides the value.
                    IsExternalResistor = (int)UIntOperation.GetBitsValue(register.V, 2, 2);        //UI_GUI_IS_EXTERNAL
                    break;
                #endregion
                #region 1 0x01 reserved
                // Reserved address: no property changes. The same holds for 0x0D, 0x17, 0x1C and
                // 0x1E.
                case 1:

                    break;
                #endregion
                #region 2 0x02 :R0x02.DM6   R0x02.DM5~DM0 R DP330 电流增益误差系数 External_R
                case 2:
                    // A seven-bit field (0..127) from V. G's gain error comes from 0x03 and B's
                    // from 0x04.
                    RCurrentGainErr = (byte)UIntOperation.GetBitsValue(register.V, 6, 0);
                    break;
                #endregion
                #region 3 0x03 : R0x03.IEM2    R0x03.IEMT3~IEMT0 R DP330 阴影消除时间 External_Time
                case 3:
                    if (RegisterList != null)
                    {
                        // Shadow elimination time is a six-bit value split across two addresses.
                        // The low nibble of this register gives bits 3..0, and bits 5..4 of entry
                        // 21 are shifted up by four. Example: a low nibble of 5 with 2 in entry 21
                        // gives 5 + (2 << 4) = 37. Case 21 rebuilds the same value from its side,
                        // so an update to either address refreshes it.
                        RShadowEliminationTime = (int)UIntOperation.GetBitsValue(register.R, 3, 0) + ((int)UIntOperation.GetBitsValue(RegisterList[21].R, 5, 4) << 4);
                        GShadowEliminationTime = (int)UIntOperation.GetBitsValue(register.G, 3, 0) + ((int)UIntOperation.GetBitsValue(RegisterList[21].G, 5, 4) << 4);
                        BShadowEliminationTime = (int)UIntOperation.GetBitsValue(register.B, 3, 0) + ((int)UIntOperation.GetBitsValue(RegisterList[21].B, 5, 4) << 4);
                    }
                    if (RegisterList != null)
                    {
                        // Shadow elimination moment uses the same split with different bits. This
                        // register's high nibble gives the low four bits, and bits 7..6 of entry
                        // 21 give the top two. Example: 0xA and 1 give 10 + 16 = 26.
                        RShadowEliminationMoment = (byte)(UIntOperation.GetBitsValue(register.R, 7, 4) + (UIntOperation.GetBitsValue(RegisterList[21].R, 7, 6) << 4));
                        GShadowEliminationMoment = (byte)(UIntOperation.GetBitsValue(register.G, 7, 4) + (UIntOperation.GetBitsValue(RegisterList[21].G, 7, 6) << 4));
                        BShadowEliminationMoment = (byte)(UIntOperation.GetBitsValue(register.B, 7, 4) + (UIntOperation.GetBitsValue(RegisterList[21].B, 7, 6) << 4));
                    }
                    // The green gain error sits in bits 6..0 of V at this address, next to the
                    // shadow fields read from R, G and B.
                    GCurrentGainErr = (byte)UIntOperation.GetBitsValue(register.V, 6,0);
                    break;
                #endregion
                #region 4 0x04 :R0x04.DM6	R0x04.DM5～DM0 B DP330 电流增益误差系数 Not supported
                case 4:
                    // Coupling coefficients are five-bit fields (0..31) taken from bits 7..3 of
                    // each channel byte. The blue gain error comes from V, as in the two previous
                    // cases.
                    CouplingCoefficientR = (byte)UIntOperation.GetBitsValue(register.R, 7, 3);
                    CouplingCoefficientG = (byte)UIntOperation.GetBitsValue(register.G, 7, 3);
                    CouplingCoefficientB = (byte)UIntOperation.GetBitsValue(register.B, 7, 3);
                    BCurrentGainErr = (byte)UIntOperation.GetBitsValue(register.V, 6, 0);
                    break;
                #endregion
                #region 5 0x05 : R0x05.SM6	R0x05.S5～S0 R G B 灰阶平滑化操作的开关,电流控制斜率
                case 5:
                    // A channel counts as enabled when any bit of its byte is set. The same byte
                    // is the level passed to GetGammaSmoothing below, so level 0 and "disabled"
                    // are the same state.
                    GammaSmoothEnableR = UIntOperation.GetBitsValue(register.R, 7, 0) != 0;
                    GammaSmoothEnableG = UIntOperation.GetBitsValue(register.G, 7, 0) != 0;
                    GammaSmoothEnableB = UIntOperation.GetBitsValue(register.B, 7, 0) != 0;
                    // GetGammaSmoothing takes the channel's level byte, bits 15..7 of V from a
                    // cached entry, and the channel's step constant. R uses entry 0, G entry 1 and
                    // B entry 4.
                    RGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)UIntOperation.GetBitsValue(register.R, 7, 0), (byte)UIntOperation.GetBitsValue(this.RegisterList[0].V, 15, 7), STEPR);
                    GGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)UIntOperation.GetBitsValue(register.G, 7, 0), (byte)UIntOperation.GetBitsValue(this.RegisterList[1].V, 15, 7), STEPG);
                    BGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)UIntOperation.GetBitsValue(register.B, 7, 0), (byte)UIntOperation.GetBitsValue(this.RegisterList[4].V, 15, 7), STEPB);
                    // Ireferr reads bits 14..9 of V, a six-bit range (0..63). Iref reads the same
                    // bit positions from R.
                    Ireferr = (int)UIntOperation.GetBitsValue(register.V, 14, 9);
                    Iref = (byte)UIntOperation.GetBitsValue(register.R, 14, 9);                 
                    break;
                #endregion
                #region 6 0x06 : R0x06 4 Constant Current(R)
                case 6:
                    // The condition reduces to "not both supported and enabled". While an external
                    // resistor is in use, the gain bytes at this address are not decoded, and the
                    // previous current gains stay as they are.
                    if (!IsExternalResistorSupported || (IsExternalResistorSupported && !IsExternalResistorEnable))
                    {
                        // RegValueToUICurrentValue turns each channel's 8-bit register byte into
                        // the current value the UI displays.
                        RCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(register.R, 7, 0));
                        GCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(register.G, 7, 0));
                        BCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(register.B, 7, 0));
                        // isVSReg holds only when the selected chip plugin reports the HeiRe
                        // frequency version. In that case the three gains are written into the
                        // view model behind each control in ListTransfer. The non-short-circuit &
                        // evaluates both operands, and both are plain values here.
                        if (ListTransfer != null & isVSReg)
                        {
                            for (int ch = 0; ch < ListTransfer.Count; ch++)
                            {
                                UserControl uc = ListTransfer[ch].UC_Resister;
                                // The cast throws InvalidCastException if a control's DataContext
                                // is another type. A null UC_Resister throws
                                // NullReferenceException. Every propagation loop below uses the
                                // same pattern.
                                UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                                tab.RCurrentGain = RCurrentGain;
                                tab.GCurrentGain = GCurrentGain;
                                tab.BCurrentGain = BCurrentGain;
                            }
                        }
                    }
                    break;
                #endregion
                #region 7 0x07 : R0x07.assignedEN   R0x07.ASiMo2	R0x07.DWiSi1～SiMo0								UI控制寄存器
                case 7:
                    // Bit 7 of R holds the external-resistor flag, and bits 4..0 of each channel
                    // byte hold the first coupled-optimization value. Its enable bit is at 0x0F
                    // bit 7.
                    IsExternalResistor = (int)UIntOperation.GetBitsValue(register.R, 7, 7);
                    CoupledOptimization1R = (int)UIntOperation.GetBitsValue(register.R, 4, 0);
                    CoupledOptimization1G = (int)UIntOperation.GetBitsValue(register.G, 4, 0);
                    CoupledOptimization1B = (int)UIntOperation.GetBitsValue(register.B, 4, 0);
                    // FirstOrDefault picks the item-source entry whose Key equals the decoded
                    // flag. If no entry matches, it yields the element type's default, so the
                    // bound selection can become empty.
                    IsExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == IsExternalResistor);
                    // The resistor gain is spread over three addresses: R's comes from V here, G's
                    // from 0x08 and B's from 0x09.
                    RResistorGain = (byte)UIntOperation.GetBitsValue(register.V, 7, 0);                            //UI_GUI_RESISTOR_GAIN
                    if (RegisterList != null)
                    {
                        // Channel open speed is a three-bit value. Bit 2 of entry 10 is the top
                        // bit, and bits 6..5 of this register are the low two. Example: 1 and 2
                        // give (1 << 2) + 2 = 6, in the range 0..7. Case 10 builds the same value
                        // with the roles reversed.
                        RChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(RegisterList[10].R, 2, 2) << 2) + UIntOperation.GetBitsValue(register.R, 6, 5));
                        GChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(RegisterList[10].G, 2, 2) << 2) + UIntOperation.GetBitsValue(register.G, 6, 5)); //通道打开速度
                        BChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(RegisterList[10].B, 2, 2) << 2) + UIntOperation.GetBitsValue(register.B, 6, 5));
                    }
                    break;
                #endregion
                #region 8 0x08 : R0x08.CM3	R0x08.CM2CM1 R0x08.CM0 红通道耦合方式 红通道抗降灰低灰宽色域增强方式
                case 8:
                    // Layout of this address per channel: bit 0 is low-gray enhancement, bits 2..1
                    // pitting optimization, bit 3 coupling-optimization enable, bit 4
                    // shadow-elimination-level enable and bits 7..6 coupling enhance mode.
                    LowGrayDisplayEnhanceR = UIntOperation.GetBitsValue(register.R, 0, 0) == 1;
                    LowGrayDisplayEnhanceG = UIntOperation.GetBitsValue(register.G, 0, 0) == 1;
                    LowGrayDisplayEnhanceB = UIntOperation.GetBitsValue(register.B, 0, 0) == 1;
                    RLowGreyPittingOptimization = (int)UIntOperation.GetBitsValue(register.R, 2, 1);
                    GLowGreyPittingOptimization = (int)UIntOperation.GetBitsValue(register.G, 2, 1);
                    BLowGreyPittingOptimization = (int)UIntOperation.GetBitsValue(register.B, 2, 1);
                    RShadowEliminationLevelEnable = UIntOperation.GetBitsValue(register.R, 4, 4) != 0;
                    GShadowEliminationLevelEnable = UIntOperation.GetBitsValue(register.G, 4, 4) != 0;
                    BShadowEliminationLevelEnable = UIntOperation.GetBitsValue(register.B, 4, 4) != 0;
                    CouplingOptimizationEnableR = UIntOperation.GetBitsValue(register.R, 3, 3) != 0;
                    CouplingOptimizationEnableG = UIntOperation.GetBitsValue(register.G, 3, 3) != 0;
                    CouplingOptimizationEnableB = UIntOperation.GetBitsValue(register.B, 3, 3) != 0;
                    CouplingEnhanceModeR = (int)UIntOperation.GetBitsValue(register.R, 7, 6);
                    CouplingEnhanceModeG = (int)UIntOperation.GetBitsValue(register.G, 7, 6);
                    CouplingEnhanceModeB = (int)UIntOperation.GetBitsValue(register.B, 7, 6);
                    LowGrayDisplayEnhanceR = UIntOperation.GetBitsValue(register.R, 0, 0) == 1;
                    LowGrayDisplayEnhanceG = UIntOperation.GetBitsValue(register.G, 0, 0) == 1;
                    LowGrayDisplayEnhanceB = UIntOperation.GetBitsValue(register.B, 0, 0) == 1;
                    GResistorGain = (byte)UIntOperation.GetBitsValue(register.V, 7, 0);                            //UI_GUI_RESISTOR_GAIN
                    // Only the green resistor gain is pushed to the sibling view models from this
                    // address, and only when isVSReg is true.
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.GResistorGain = GResistorGain;
                        }
                    }
                    break;
                #endregion
                #region 9 0x09 : R0x09.CL5～CL0 R0x09.SEL4～SEL0 R0x09.BP1BP0PLM R0x09.DM7DM6DM5 红通道独有参数
                case 9:
                    // Bits 7..5 give the inflection point grade (0..7), and bits 4..0 give the
                    // shadow elimination level (0..31). That level's enable bit is bit 4 of 0x08.
                    RConstantCurrentOutputInflectionPointGrade = (byte)UIntOperation.GetBitsValue(register.R, 7, 5);
                    GConstantCurrentOutputInflectionPointGrade = (byte)UIntOperation.GetBitsValue(register.G, 7, 5);
                    BConstantCurrentOutputInflectionPointGrade = (byte)UIntOperation.GetBitsValue(register.B, 7, 5);
                    RShadowEliminationLevel = (int)UIntOperation.GetBitsValue(register.R, 4, 0);
                    GShadowEliminationLevel = (int)UIntOperation.GetBitsValue(register.G, 4, 0);
                    BShadowEliminationLevel = (int)UIntOperation.GetBitsValue(register.B, 4, 0);
                    BResistorGain = (byte)UIntOperation.GetBitsValue(register.V, 7, 0);                            //UI_GUI_RESISTOR_GAIN
                    // Copies the blue resistor gain and all three inflection point grades to each
                    // sibling view model.
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.BResistorGain = BResistorGain;
                            tab.RConstantCurrentOutputInflectionPointGrade = RConstantCurrentOutputInflectionPointGrade;
                            tab.GConstantCurrentOutputInflectionPointGrade = GConstantCurrentOutputInflectionPointGrade;
                            tab.BConstantCurrentOutputInflectionPointGrade = BConstantCurrentOutputInflectionPointGrade;
                        }
                    }
                    break;
                #endregion
                #region 10 0x0A : R0x0A.DM8	BScreen_OFF	UNF红通道耦合方式
                case 10:
                    // Bits 5..4 of R encode black-screen saving. A field of 0 means off, and 1..3
                    // mean on with level field − 1. Example: a field of 3 gives enabled with level
                    // 2. Level 0 appears both when off and when the field is 1, so only the Enable
                    // flag tells them apart. The Contrary flag is always set as its opposite.
                    int blackScreenEnergySavingValue = (int)UIntOperation.GetBitsValue(register.R, 5, 4);
                    if (blackScreenEnergySavingValue == 0)
                    {
                        BlackScreenEnergySavingEnable = false;
                        BlackScreenEnergySavingContraryEnable = true;
                        BlackScreenEnergySaving = 0;
                        // The selected item is looked up by level key. If the item source has no
                        // key 0, the selection ends up as the element type's default.
                        BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(e => e.Key == BlackScreenEnergySaving);
                    }
                    else
                    {
                        BlackScreenEnergySavingEnable = true;
                        BlackScreenEnergySavingContraryEnable = false;
                        BlackScreenEnergySaving = blackScreenEnergySavingValue - 1;
                        BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(e => e.Key == BlackScreenEnergySaving);
                    }
                    if (RegisterList != null)
                    {
                        // Mirror of case 7: bit 2 of this register is the top bit, and entry 7
                        // supplies bits 6..5.
                        RChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(register.R, 2, 2) << 2) + UIntOperation.GetBitsValue(RegisterList[7].R, 6, 5));
                        GChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(register.G, 2, 2) << 2) + UIntOperation.GetBitsValue(RegisterList[7].G, 6, 5));
                        BChannelOpenSpeed = (byte)((UIntOperation.GetBitsValue(register.B, 2, 2) << 2) + UIntOperation.GetBitsValue(RegisterList[7].B, 6, 5));
                    }
                    if (RegisterList != null)
                    {
                        // The enhanced channel open speed is two bits. Bit 3 of this register is
                        // the low bit, and bit 0 of entry 14 is the high bit. Example: 1 and 1
                        // give 1 + (1 << 1) = 3. Case 14 rebuilds it from the other side.
                        RChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(register.R, 3, 3) + (UIntOperation.GetBitsValue(RegisterList[14].R, 0, 0) << 1));
                        GChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(register.G, 3, 3) + (UIntOperation.GetBitsValue(RegisterList[14].G, 0, 0) << 1));
                        BChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(register.B, 3, 3) + (UIntOperation.GetBitsValue(RegisterList[14].B, 0, 0) << 1));
                    }
                    // Bit 1 of R only; the G and B bytes are not read for this flag.
                    FailureLEDEliminationEn = UIntOperation.GetBitsValue(register.R, 1, 1) == 1;
                    // Unlike the other propagation loops, this one does not test isVSReg. Whenever
                    // ListTransfer exists, the flag is copied to every view model in it.
                    if (ListTransfer != null)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.FailureLEDEliminationEn = FailureLEDEliminationEn;
                        }
                    }
                    break;
                #endregion
                #region 11 0x0B : R0x0B.CM3	R0x0B.CM2CM1 R0x0B.CM0 绿通道耦合方式
                case 11:
                    // Layout per channel: bits 7..6 give the coupling mode (0..3), bit 5 the grade
                    // enable, and bits 4..0 the grade (0..31).
                    CouplingModeR = (byte)UIntOperation.GetBitsValue(register.R, 7, 6);
                    CouplingModeG = (byte)UIntOperation.GetBitsValue(register.G, 7, 6);
                    CouplingModeB = (byte)UIntOperation.GetBitsValue(register.B, 7, 6);
                    CouplingOptimizationGradeEnableG = UIntOperation.GetBitsValue(register.G, 5, 5) == 1;
                    CouplingOptimizationGradeEnableB = UIntOperation.GetBitsValue(register.B, 5, 5) == 1;
                    CouplingOptimizationGradeEnableR = UIntOperation.GetBitsValue(register.R, 5, 5) == 1;
                    CouplingOptimizationGradeR = (byte)UIntOperation.GetBitsValue(register.R, 4, 0);
                    CouplingOptimizationGradeG = (byte)UIntOperation.GetBitsValue(register.G, 4, 0);
                    CouplingOptimizationGradeB = (byte)UIntOperation.GetBitsValue(register.B, 4, 0);
                    break;
                #endregion
                #region 12 0x0C : R0x0C.assignedEN CE4CE3C CO1O0R0x0CD UI_GUI_CHANNEL_CALC_R
                case 12:
                    // Bits 4..0 give the second coupled-optimization value (0..31), and bit 5 its
                    // enable.
                    CoupledOptimization2R = (byte)UIntOperation.GetBitsValue(register.R, 4, 0);
                    CoupledOptimization2G = (byte)UIntOperation.GetBitsValue(register.G, 4, 0);
                    CoupledOptimization2B = (byte)UIntOperation.GetBitsValue(register.B, 4, 0);
                    CoupledOptimization2EnabledR = UIntOperation.GetBitsValue(register.R, 5, 5) == 1;
                    CoupledOptimization2EnabledG = UIntOperation.GetBitsValue(register.G, 5, 5) == 1;
                    CoupledOptimization2EnabledB = UIntOperation.GetBitsValue(register.B, 5, 5) == 1;
                    Reg0x0E = (int)UIntOperation.GetBitsValue(register.R, 7, 6);
                    Reg0x0E = (int)UIntOperation.GetBitsValue(register.G, 7, 6);
                    Reg0x0E = (int)UIntOperation.GetBitsValue(register.B, 7, 6);
                    break;
                #endregion
                #region 13 0x0D reserved
                case 13:

                    break;
                #endregion
                #region 14 0x0E : R0x0E.BScreen_OFF	UNF绿通道耦合方式
                case 14:
                    if (RegisterList != null)
                    {
                        // Mirror of case 10: entry 10 gives the low bit from its bit 3, and this
                        // register's bit 0 becomes the high bit.
                        RChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(RegisterList[10].R, 3, 3) + (UIntOperation.GetBitsValue(register.R, 0, 0) << 1));
                        GChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(RegisterList[10].G, 3, 3) + (UIntOperation.GetBitsValue(register.G, 0, 0) << 1));
                        BChannelOpenSpeedEnhanced = (byte)(UIntOperation.GetBitsValue(RegisterList[10].B, 3, 3) + (UIntOperation.GetBitsValue(register.B, 0, 0) << 1));
                    }
                    break;
                #endregion
                #region 15 0x0F : R0x0F.DM7	CE5 UI_GUI_CHANNEL_CALC_R
                case 15:
                    // Bit 7 of each channel enables the first coupled optimization, whose value is
                    // decoded from bits 4..0 at 0x07.
                    CoupledOptimization1EnableR = UIntOperation.GetBitsValue(register.R, 7, 7) == 1;
                    CoupledOptimization1EnableG = UIntOperation.GetBitsValue(register.G, 7, 7) == 1;
                    CoupledOptimization1EnableB = UIntOperation.GetBitsValue(register.B, 7, 7) == 1;
                    break;
                #endregion
                #region 16 0x10 : R0x10.DM0 DP3270兼容绿通道耦合方式
                case 16:
                    // Replaces the value computed from the cached entry 16 at the top with the
                    // incoming register's bit 0.
                    GammaSmoothnessLowSync = (byte)UIntOperation.GetBitsValue(register.V, 0, 0) == 1;
                    break;
                #endregion
                #region 17 0x11 : R0x11.SEU5～SEU0 R0x11.AB2 DP330 色阶1
                case 17:
                    // Gray level 1 is six bits (0..63) per channel.
                    GrayLevelR1 = (int)UIntOperation.GetBitsValue(register.R, 5, 0);
                    GrayLevelG1 = (int)UIntOperation.GetBitsValue(register.G, 5, 0);
                    GrayLevelB1 = (int)UIntOperation.GetBitsValue(register.B, 5, 0);
                    // ReadResistanceFromVirtualRegisters is given the two addresses that hold the
                    // red resistance. Cases 17 and 18 both call it with (17, 18), so an update to
                    // either half refreshes the value. Green uses (19, 20) and blue (21, 22).
                    RResistance = ReadResistanceFromVirtualRegisters(17, 18);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.RResistance = RResistance;
                        }
                    }
                    break;
                #endregion
                #region 18 0x12 : R0x12.DM0	R0x12.E2～E0  电阻范围选择+3  0x12.D[2:1] 色阶1的过度阶级
                case 18:
                    Reg0x14 = (int)UIntOperation.GetBitsValue(register.R, 2, 1);
                    Reg0x14 = (int)UIntOperation.GetBitsValue(register.G, 2, 1);
                    Reg0x14 = (int)UIntOperation.GetBitsValue(register.B, 2, 1);
                    //R0x12.UEM6 R0x12.UEM5 R0x12.UEM4 R0x12.UEM3 R0x12.UEM2 R0x12.UEM1 R0x12.UEM0 红通道电阻值
                    RResistance = ReadResistanceFromVirtualRegisters(17, 18);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.RResistance = RResistance;
                        }
                    }
                    break;
                #endregion
                #region 19 0x13 : R0x13.StepU7～StepU0  GLEU5～GLEU0 R0x13.GWU1
                case 19:
                    if (RegisterList != null)
                    {
                        // GetGammaSmoothingLow takes the whole channel byte and the channel's step
                        // constant. Unlike GetGammaSmoothing in case 5, it reads no second
                        // register.
                        RGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(register.R, 7, 0), STEPR);
                        GGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(register.G, 7, 0), STEPG);
                        BGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(register.B, 7, 0), STEPB);
                    }
                    // Green resistance is rebuilt from addresses 19 and 20. Case 20 makes the same
                    // call, so either half arriving refreshes it.
                    GResistance = ReadResistanceFromVirtualRegisters(19, 20);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.GResistance = GResistance;
                        }
                    }
                    break;
                #endregion
                #region 20 0x14: R0x14.UDER1	R0x14.DM0	R0x14.GLEU4～GLEU0  R0x14.GWU0 DP330 色阶2
                case 20:
                    // At this address, gray level 2 is a single bit (bit 3) per channel.
                    GrayLevelR2 = (int)UIntOperation.GetBitsValue(register.R, 3, 3);
                    GrayLevelG2 = (int)UIntOperation.GetBitsValue(register.G, 3, 3);
                    GrayLevelB2 = (int)UIntOperation.GetBitsValue(register.B, 3, 3);
                    GResistance = ReadResistanceFromVirtualRegisters(19, 20);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.GResistance = GResistance;
                        }
                    }
                    break;
                #endregion
                #region 21 0x15: R0x15.DM76	IEM R0x15.IEMT5R0x15.IEMT4	R0x15.RT32	IE2	R0x15.RLE2R0x15.RLE1R0x15.RLE0	B DP330 阴影消除时间 及 色阶3
                case 21:
                    if (RegisterList != null)
                    {
                        // Mirror of case 3: bits 5..4 here become the top two bits of the six-bit
                        // time, and entry 3 supplies the low nibble. Example: 2 and 5 give 32 + 5
                        // = 37, matching case 3's result.
                        RShadowEliminationTime = (byte)((UIntOperation.GetBitsValue(register.R, 5, 4) << 4) + UIntOperation.GetBitsValue(RegisterList[3].R, 3, 0));
                        GShadowEliminationTime = (byte)((UIntOperation.GetBitsValue(register.G, 5, 4) << 4) + UIntOperation.GetBitsValue(RegisterList[3].G, 3, 0));
                        BShadowEliminationTime = (byte)((UIntOperation.GetBitsValue(register.B, 5, 4) << 4) + UIntOperation.GetBitsValue(RegisterList[3].B, 3, 0));
                    }
                    if (RegisterList != null)
                    {
                        // Same pairing for the moment: bits 7..6 here are shifted up by four, and
                        // entry 3 supplies bits 7..4 as the low nibble.
                        RShadowEliminationMoment = (byte)((UIntOperation.GetBitsValue(register.R, 7, 6) << 4) + UIntOperation.GetBitsValue(RegisterList[3].R, 7, 4));
                        GShadowEliminationMoment = (byte)((UIntOperation.GetBitsValue(register.G, 7, 6) << 4) + UIntOperation.GetBitsValue(RegisterList[3].G, 7, 4));
                        BShadowEliminationMoment = (byte)((UIntOperation.GetBitsValue(register.B, 7, 6) << 4) + UIntOperation.GetBitsValue(RegisterList[3].B, 7, 4));
                    }
                    // Per channel, bit 3 feeds Reg0x17 and bit 2 feeds gray level 3.
                    Reg0x17R = (int)UIntOperation.GetBitsValue(register.R, 3, 3);
                    Reg0x17G = (int)UIntOperation.GetBitsValue(register.G, 3, 3);
                    Reg0x17B = (int)UIntOperation.GetBitsValue(register.B, 3, 3);
                    GrayLevelR3 = (int)UIntOperation.GetBitsValue(register.R, 2, 2);
                    GrayLevelG3 = (int)UIntOperation.GetBitsValue(register.G, 2, 2);
                    GrayLevelB3 = (int)UIntOperation.GetBitsValue(register.B, 2, 2);
                    // Blue resistance is rebuilt from addresses 21 and 22. Case 22 makes the same
                    // call.
                    BResistance = ReadResistanceFromVirtualRegisters(21, 22);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.BResistance = BResistance;
                        }
                    }
                    break;
                #endregion
                #region 22 0x16: R0x16.RE4    UEM2B DP330 电阻值 及 色阶4
                case 22:
                    // Gray level 4 is a single bit (bit 4) per channel.
                    GrayLevelR4 = (int)UIntOperation.GetBitsValue(register.R, 4, 4);
                    GrayLevelG4 = (int)UIntOperation.GetBitsValue(register.G, 4, 4);
                    GrayLevelB4 = (int)UIntOperation.GetBitsValue(register.B, 4, 4);
                    BResistance = ReadResistanceFromVirtualRegisters(21, 22);
                    if (ListTransfer != null & isVSReg)
                    {
                        for (int ch = 0; ch < ListTransfer.Count; ch++)
                        {
                            UserControl uc = ListTransfer[ch].UC_Resister;
                            UC_DP3370S_ExtendViewModel tab = (UC_DP3370S_ExtendViewModel)uc.DataContext;
                            tab.BResistance = BResistance;
                        }
                    }
                    break;
                #endregion
                #region 23 0x17 :	R0x17.VC S F0	R0x17.DCE R0x17.DC2 R0x17.DC1	R0x17.DC0 DP330 226Ev输出头频
                case 23:
                    // Address 0x17 is accepted, but no property is decoded from it.
                    break;
                #endregion
                #region 24 0x18: R0x18.CTE	R0x18.CTSR0x18.CTSG0x18.CTSB1～CTSB0	DP330 色温开关及系数选择
                case 24:
                    // The color temperature enable comes from bit 3 of R only. The coefficient
                    // mode is bits 5..4 (0..3) of each channel.
                    ColorTemperatureEnable = UIntOperation.GetBitsValue(register.R, 3, 3) == 1;
                    RColorTemperatureCoefficientMode = (byte)UIntOperation.GetBitsValue(register.R, 5, 4);
                    GColorTemperatureCoefficientMode = (byte)UIntOperation.GetBitsValue(register.G, 5, 4);
                    BColorTemperatureCoefficientMode = (byte)UIntOperation.GetBitsValue(register.B, 5, 4);
                    break;
                #endregion
                #region 25 0x19: R0x19.GLC1	R0x19.GLC2	R0x19.GLC3	R0x19.GLC7	DP330 色阶补偿
                case 25:
                    if (RegisterList != null)
                    {
                        // Gray level 3 compensation is three bits. Bits 1..0 here are shifted up
                        // by one, and bit 7 of entry 26 is the lowest bit. Example: 3 and 0 give
                        // (3 << 1) + 0 = 6. Case 26 rebuilds it from its side.
                        GrayLevel3RedCompensation = (byte)((UIntOperation.GetBitsValue(register.R, 1, 0) << 1) + UIntOperation.GetBitsValue(RegisterList[26].R, 7, 7));
                        GrayLevel3GreenCompensation = (byte)((UIntOperation.GetBitsValue(register.G, 1, 0) << 1) + UIntOperation.GetBitsValue(RegisterList[26].G, 7, 7));
                        GrayLevel3BlueCompensation = (byte)((UIntOperation.GetBitsValue(register.B, 1, 0) << 1) + UIntOperation.GetBitsValue(RegisterList[26].B, 7, 7));
                    }
                    // Levels 1 and 2 take bits 7..5 and 4..2 (each 0..7), and bits 1..0 belong to
                    // level 3 above.
                    GrayLevel1RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 7, 5);
                    GrayLevel1GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 7, 5);
                    GrayLevel1BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 7, 5);
                    GrayLevel2RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 4, 2);
                    GrayLevel2GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 4, 2);
                    GrayLevel2BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 4, 2);
                    break;
                #endregion
                #region 26 0x1A: R0x1A.GLC4	R0x1A.GLC5	R0x1A.GLC6 R0x1A.GLC7 DP330 色阶补偿
                case 26:
                    if (RegisterList != null)
                    {
                        // Mirror of case 25: entry 25 supplies the upper two bits, and this
                        // register's bit 7 is the lowest.
                        GrayLevel3RedCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[25].R, 1, 0) << 1) + UIntOperation.GetBitsValue(register.R, 7, 7));
                        GrayLevel3GreenCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[25].G, 1, 0) << 1) + UIntOperation.GetBitsValue(register.G, 7, 7));
                        GrayLevel3BlueCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[25].B, 1, 0) << 1) + UIntOperation.GetBitsValue(register.B, 7, 7));
                    }
                    // This byte packs bit 7 for level 3, bits 6..4 for level 4, bits 3..1 for
                    // level 5 and bit 0 for level 6.
                    GrayLevel4GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 6, 4);
                    GrayLevel4BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 6, 4);
                    GrayLevel4RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 6, 4);
                    GrayLevel5RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 3, 1);
                    GrayLevel5GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 3, 1);
                    GrayLevel5BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 3, 1);
                    if (RegisterList != null)
                    {
                        // Gray level 6 compensation is three bits. Bit 0 here is shifted up by
                        // two, and bits 7..6 of entry 27 are the low two. Example: 1 and 1 give 4
                        // + 1 = 5. This read reaches RegisterList[27].
                        GrayLevel6RedCompensation = (byte)((UIntOperation.GetBitsValue(register.R, 0, 0) << 2) + UIntOperation.GetBitsValue(RegisterList[27].R, 7, 6));
                        GrayLevel6GreenCompensation = (byte)((UIntOperation.GetBitsValue(register.G, 0, 0) << 2) + UIntOperation.GetBitsValue(RegisterList[27].G, 7, 6));
                        GrayLevel6BlueCompensation = (byte)((UIntOperation.GetBitsValue(register.B, 0, 0) << 2) + UIntOperation.GetBitsValue(RegisterList[27].B, 7, 6));
                    }
                    break;
                #endregion
                #region 27 0x1B: R0x1B.GLC8 R0x1B.GLC9 R0x1B.GLC10 R0x1B.GLC11 DP330 色阶补偿
                case 27:
                    if (RegisterList != null)
                    {
                        // Mirror of case 26: entry 26's bit 0 is the top bit, and this register's
                        // bits 7..6 are the low two.
                        GrayLevel6RedCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[26].R, 0, 0) << 2) + UIntOperation.GetBitsValue(register.R, 7, 6));
                        GrayLevel6GreenCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[26].G, 0, 0) << 2) + UIntOperation.GetBitsValue(register.G, 7, 6));
                        GrayLevel6BlueCompensation = (byte)((UIntOperation.GetBitsValue(RegisterList[26].B, 0, 0) << 2) + UIntOperation.GetBitsValue(register.B, 7, 6));
                    }
                    // Levels 7 and 8 take bits 5..3 and 2..0, each 0..7, completing the
                    // compensation table across 0x19–0x1B.
                    GrayLevel7RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 5, 3);
                    GrayLevel7GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 5, 3);
                    GrayLevel7BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 5, 3);
                    GrayLevel8RedCompensation = (byte)UIntOperation.GetBitsValue(register.R, 2, 0);
                    GrayLevel8GreenCompensation = (byte)UIntOperation.GetBitsValue(register.G, 2, 0);
                    GrayLevel8BlueCompensation = (byte)UIntOperation.GetBitsValue(register.B, 2, 0);
                    break;
                #endregion
                #region 28 0x1C Reserved
                case 28:

                    break;
                #endregion
                #region 29 0x1D: R0x1D.B3~B0 R G B 黑屏功耗优化
                case 29:
                    // Black-screen power optimization is four bits (0..15) per channel. Bits 7..4
                    // are not read.
                    RBlackScreenPowerOptimization = (byte)UIntOperation.GetBitsValue(register.R, 3, 0);
                    GBlackScreenPowerOptimization = (byte)UIntOperation.GetBitsValue(register.G, 3, 0);
                    BBlackScreenPowerOptimization = (byte)UIntOperation.GetBitsValue(register.B, 3, 0);
                    break;
                #endregion
                #region 30 0x1E Reserve
                case 30:

                    break;
                #endregion
            }
        }
        #endregion set package
    }
}
