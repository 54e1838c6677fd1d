/*
 * Converts one changed chip register back into the view-model properties that the extended panel
 * binds to. Each call stops early if there is no register list, no register, an index below 1, or
 * no selected chip plugin. Otherwise it recomputes two values from stored entries of RegisterList,
 * then switches on the zero-based register index to unpack bit fields from the register's R, G, B
 * and V parts into per-channel properties. Several settings are split across two registers, so the
 * case for either register rebuilds the whole value by reading its partner from RegisterList,
 * which must hold current data at those positions. When the selected chip reports the
 * three-channel VS frequency version, many decoded values are also copied into the view model of
 * every control in ListTransfer, which keeps the linked panels in step.
 */
using System;
using System.Linq;
using Nova.DMLayer.Object;
using GalaSoft.MvvmLight;
using System.Windows;
using System.Windows.Controls;
using ChipCommon;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Public.Enums;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Model;
using LangSource = Nova.CommonUILib.Properties.Resources;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.DMLayer.Common;
using SI.ControllerTypeDefStandard;
using ThirdGenProtocolLib.ProtocolHelper;
using Nova.SampleFrameWork.Utilities;
using Singleton;
using Common.Log;
using System.Linq.Expressions;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        /// <summary>
        /// 根据输入的值，更新MVVM绑定属性的值
        /// </summary>
        /// <param name="register"></param>
        public virtual void SetUCPropertyValue(Register register)
        {
            // Index is one-based, so a value below 1 would give a negative switch index. That case
            // returns along with a missing list or register, and no property changes on any of
            // these early returns.
            if (RegisterList == null || register == null || register.Index < 1)
            {
                return;
            }

            // The VS frequency version below is read through the selected chip plugin, so without
            // one the method stops before touching any property.
            if (ConstValue.NowSelectChipCommon.ChipPlugin == null)
            {
                return;
            }

            // This is computed once per call. Every propagation loop below checks it except the
            // failure-LED one in case 10, so on other versions only this view model is updated.
            bool isChipVersionVs = ConstValue.NowSelectChipCommon.ChipPlugin.VsFreqVersion == FreVerionEnum.VS2k21Three;   //VS频率是vs2021三通道，需要同步芯片入址数输出、三通道红绿蓝增益及红绿蓝最大输出限流

            // 最大灰阶
            MaxGrayLevel = (int)RegisterList[2].R.GetBitsValue(6, 0) +
                           (int)RegisterList[18].R.GetBitsValue(3, 3) * GlobalConst.Multiple128 +
                           (int)RegisterList[22].R.GetBitsValue(7, 5) * GlobalConst.Multiple256;

            // Like the maximum gray level just above, this flag is rebuilt on every call from
            // stored entries of RegisterList (2, 18, 22 and 16), whatever register came in, so the
            // list must have entries at those positions. For the gray level, field values 100, 1
            // and 2 give 100 + 1 × GlobalConst.Multiple128 + 2 × GlobalConst.Multiple256.
            GammaSmoothnessLowSync = (byte)RegisterList[16].V.GetBitsValue(0, 0) == 1;
            // Converts the one-based register index to the zero-based position the cases use. That
            // is also the position of the same register in RegisterList: case 3 reads its partner
            // as RegisterList[21], and case 21 reads RegisterList[3]. Indices with no case (23, 28
            // and anything above 30) leave only the two values computed above refreshed.
            int index = register.Index - 1;
            switch (index)
            {
                // Cases 0, 1 and 4 carry the V part of the R, G and B gamma smoothing levels in
                // field 15..7. When the case 5 register arrives, all three are replaced with a
                // value that combines these fields with that register's own channel bytes.
                case 0:
                    RGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)register.V.GetBitsValue(15, 7);
                    break;
                case 1:
                    GGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)register.V.GetBitsValue(15, 7);
                    break;
                case 2:
                    // The R, G and B current gain errors come from the low byte of V in cases 2, 3
                    // and 12 respectively, and each is copied to the linked view models on its
                    // own.
                    RCurrentGainErr = (byte)register.V.GetBitsValue(7, 0);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            // Each ListTransfer entry's control must have a UC_DP_ExtendViewModel
                            // as its DataContext. Another type makes this cast throw
                            // InvalidCastException, and a null DataContext fails on the next line
                            // with NullReferenceException. The same pattern repeats in every loop
                            // below.
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.RCurrentGainErr = RCurrentGainErr;
                        }
                    }
                    break;
                case 3:
                    if (RegisterList != null)
                    {
                        // Shadow elimination time is split across two registers: field 3..0 of
                        // this register is the low part, and field 5..4 of RegisterList[21],
                        // shifted left by 4, is the high part. Low 5 and high 2 give 5 + 32 = 37.
                        // Case 21 rebuilds the same value from the other side.
                        RShadowEliminationTime = (int)register.R.GetBitsValue(3, 0) + ((int)RegisterList[21].R.GetBitsValue(5, 4) << 4);
                        GShadowEliminationTime = (int)register.G.GetBitsValue(3, 0) + ((int)RegisterList[21].G.GetBitsValue(5, 4) << 4);
                        BShadowEliminationTime = (int)register.B.GetBitsValue(3, 0) + ((int)RegisterList[21].B.GetBitsValue(5, 4) << 4);
                    }
                    if (RegisterList != null)
                    {
                        // The moment takes field 7..4 of this register as the low part and field
                        // 7..6 of register 21, shifted by 4, as the high part. Low 3 and high 1
                        // give 3 + 16 = 19, stored as a byte.
                        RShadowEliminationMoment = (byte)((register.R.GetBitsValue(7, 4) + (RegisterList[21].R.GetBitsValue(7, 6) << 4)));
                        GShadowEliminationMoment = (byte)((register.G.GetBitsValue(7, 4) + (RegisterList[21].G.GetBitsValue(7, 6) << 4)));
                        BShadowEliminationMoment = (byte)((register.B.GetBitsValue(7, 4) + (RegisterList[21].B.GetBitsValue(7, 6) << 4)));
                    }
                    GCurrentGainErr = (byte)register.V.GetBitsValue(7, 0);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.GCurrentGainErr = GCurrentGainErr;
                        }
                    }
                    break;
                case 4:
                    // Coupling coefficients come from field 7..3 of each channel byte. The V part
                    // of this register holds the B gamma smoothing level, the counterpart of cases
                    // 0 and 1.
                    CouplingCoefficientR = (byte)register.R.GetBitsValue(7, 3);
                    CouplingCoefficientG = (byte)register.G.GetBitsValue(7, 3);
                    CouplingCoefficientB = (byte)register.B.GetBitsValue(7, 3);
                    BGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)register.V.GetBitsValue(15, 7);
                    break;
                case 5:
                    // The three flags are held true only while the smoothing backing fields are
                    // written directly and their change notifications are raised by name, and are
                    // cleared right after. The public setters are not run for these three values.
                    isRGetFromRegister = true;
                    isGGetFromRegister = true;
                    isBGetFromRegister = true;
                    // A channel byte of 0 turns smoothing off for that channel, and any nonzero
                    // value turns it on. The same byte is then passed to GetGammaSmoothing.
                    GammaSmoothEnableR = register.R.GetBitsValue(7, 0) != 0;
                    GammaSmoothEnableG = register.G.GetBitsValue(7, 0) != 0;
                    GammaSmoothEnableB = register.B.GetBitsValue(7, 0) != 0;
                    // Each level combines this register's full channel byte, the V field 15..7
                    // stored for that channel in RegisterList[0], [1] or [4], and that channel's
                    // step constant. Those three entries must therefore already be current when
                    // this register arrives.
                    _rGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)register.R.GetBitsValue(7, 0), (byte)RegisterList[0].V.GetBitsValue(15, 7), STEPR);
                    RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
                    _gGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)register.G.GetBitsValue(7, 0), (byte)RegisterList[1].V.GetBitsValue(15, 7), STEPG);
                    RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
                    _bGammaSmoothingLevelToGrayLevelJumpingOptimization = GetGammaSmoothing((byte)register.B.GetBitsValue(7, 0), (byte)RegisterList[4].V.GetBitsValue(15, 7), STEPB);
                    RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");
                    isRGetFromRegister = false;
                    isGGetFromRegister = false;
                    isBGetFromRegister = false;
                    // Ireferr and Iref both read field 14..9, one from V and the other from R.
                    Ireferr = (int)register.V.GetBitsValue(14, 9);
                    Iref = (byte)register.R.GetBitsValue(14, 9);
                    break;
                case 6:
                    // The condition amounts to "not both supported and enabled". While an external
                    // resistor is in use, the three current gains keep their earlier values and
                    // nothing is copied to the linked view models.
                    if (!IsExternalResistorSupported || (IsExternalResistorSupported && !IsExternalResistorEnable))
                    {
                        // All three channels use RegValueToUICurrentValue on their own low byte to
                        // turn the raw field into the value shown in the UI.
                        RCurrentGain = RegValueToUICurrentValue((ushort)register.R.GetBitsValue(7, 0));
                        GCurrentGain = RegValueToUICurrentValue((ushort)register.G.GetBitsValue(7, 0));
                        BCurrentGain = RegValueToUICurrentValue((ushort)register.B.GetBitsValue(7, 0));
                        if (ListTransfer != null && isChipVersionVs)
                        {
                            for (int i = 0; i < ListTransfer.Count; i++)
                            {
                                UserControl wUserControl = ListTransfer[i].UC_Resister;
                                UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                                vm.RCurrentGain = RCurrentGain;
                                vm.GCurrentGain = GCurrentGain;
                                vm.BCurrentGain = BCurrentGain;
                            }
                        }
                    }
                    break;
                case 7:
                    // Bit 7 of R selects the external resistor mode. The matching dropdown item is
                    // looked up by key, and a key missing from IsExternalResistor_ItemSource
                    // leaves the item at its default value.
                    IsExternalResistor = (int)register.R.GetBitsValue(7, 7);
                    CoupledOptimization1R = (int)register.R.GetBitsValue(4, 0);
                    CoupledOptimization1G = (int)register.G.GetBitsValue(4, 0);
                    CoupledOptimization1B = (int)register.B.GetBitsValue(4, 0);
                    IsExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == IsExternalResistor);
                    if (RegisterList != null)
                    {
                        // Channel open speed spans two registers: field 2..2 of RegisterList[10]
                        // becomes bit 2, and field 6..5 of this register fills the lower bits.
                        // High 1 and low 2 give 4 + 2 = 6. Case 10 repeats the calculation from
                        // its side.
                        RChannelOpenSpeed = (byte)((RegisterList[10].R.GetBitsValue(2, 2) << 2) + register.R.GetBitsValue(6, 5));
                        GChannelOpenSpeed = (byte)((RegisterList[10].G.GetBitsValue(2, 2) << 2) + register.G.GetBitsValue(6, 5));
                        BChannelOpenSpeed = (byte)((RegisterList[10].B.GetBitsValue(2, 2) << 2) + register.B.GetBitsValue(6, 5));
                    }
                    // V holds the R resistor gain in its low byte and three enable flags in bits
                    // 15, 14 and 13, and all four are pushed to the linked view models. The G and
                    // B resistor gains come from cases 8 and 9.
                    RResistorGain = (byte)(register.V.GetBitsValue(7, 0));
                    SynAdjustEnable = (register.V.GetBitsValue(15, 15)) == 1;
                    SynAdjustEnableErr = (register.V.GetBitsValue(14, 14)) == 1;
                    ResistorSynAdjustEnable = (register.V.GetBitsValue(13, 13)) == 1;

                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.RResistorGain = RResistorGain;
                            vm.SynAdjustEnable = SynAdjustEnable;
                            vm.SynAdjustEnableErr = SynAdjustEnableErr;
                            vm.ResistorSynAdjustEnable = ResistorSynAdjustEnable;
                        }
                    }
                    break;
                case 8:
                    // Each channel byte of this register packs several small fields: bit 0 is the
                    // low gray enhancement, 2..1 the pitting optimization, 3 the coupling
                    // optimization enable, 4 the shadow elimination level enable, and 7..6 the
                    // coupling enhance mode.
                    LowGrayDisplayEnhanceR = register.R.GetBitsValue(0, 0) == 1;
                    LowGrayDisplayEnhanceG = register.G.GetBitsValue(0, 0) == 1;
                    LowGrayDisplayEnhanceB = register.B.GetBitsValue(0, 0) == 1;
                    RLowGreyPittingOptimization = (int)register.R.GetBitsValue(2, 1);
                    GLowGreyPittingOptimization = (int)register.G.GetBitsValue(2, 1);
                    BLowGreyPittingOptimization = (int)register.B.GetBitsValue(2, 1);
                    RShadowEliminationLevelEnable = register.R.GetBitsValue(4, 4) != 0;
                    GShadowEliminationLevelEnable = register.G.GetBitsValue(4, 4) != 0;
                    BShadowEliminationLevelEnable = register.B.GetBitsValue(4, 4) != 0;
                    CouplingOptimizationEnableR = register.R.GetBitsValue(3, 3) != 0;
                    CouplingOptimizationEnableG = register.G.GetBitsValue(3, 3) != 0;
                    CouplingOptimizationEnableB = register.B.GetBitsValue(3, 3) != 0;
                    CouplingEnhanceModeR = (int)register.R.GetBitsValue(7, 6);
                    CouplingEnhanceModeG = (int)register.G.GetBitsValue(7, 6);
                    CouplingEnhanceModeB = (int)register.B.GetBitsValue(7, 6);
                    GResistorGain = (byte)register.V.GetBitsValue(7, 0);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.GResistorGain = GResistorGain;
                        }
                    }
                    break;
                case 9:
                    // The inflection point grade comes from field 7..5 and the shadow elimination
                    // level from 4..0. Besides the B resistor gain, this case also copies all
                    // three channel grades to the linked view models.
                    RConstantCurrentOutputInflectionPointGrade = (byte)register.R.GetBitsValue(7, 5);
                    GConstantCurrentOutputInflectionPointGrade = (byte)register.G.GetBitsValue(7, 5);
                    BConstantCurrentOutputInflectionPointGrade = (byte)register.B.GetBitsValue(7, 5);
                    RShadowEliminationLevel = (int)register.R.GetBitsValue(4, 0);
                    GShadowEliminationLevel = (int)register.G.GetBitsValue(4, 0);
                    BShadowEliminationLevel = (int)register.B.GetBitsValue(4, 0);
                    BResistorGain = (byte)register.V.GetBitsValue(7, 0);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.BResistorGain = BResistorGain;
                            vm.RConstantCurrentOutputInflectionPointGrade = RConstantCurrentOutputInflectionPointGrade;
                            vm.GConstantCurrentOutputInflectionPointGrade = GConstantCurrentOutputInflectionPointGrade;
                            vm.BConstantCurrentOutputInflectionPointGrade = BConstantCurrentOutputInflectionPointGrade;
                        }
                    }
                    break;
                case 10:
                    int num = (int)register.R.GetBitsValue(5, 4);
                    // Field 5..4 of R encodes both the switch and the level. A value of 0 means
                    // energy saving is off at level 0, and any other value n means it is on at
                    // level n − 1, so 3 becomes level 2. The Enable and Contrary flags are always
                    // set as opposites, and the list item is looked up by the resulting level key.
                    if (num == 0)
                    {
                        BlackScreenEnergySavingEnable = false;
                        BlackScreenEnergySavingContraryEnable = true;
                        BlackScreenEnergySaving = 0;
                        BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(e => e.Key == BlackScreenEnergySaving);
                    }
                    else
                    {
                        BlackScreenEnergySavingEnable = true;
                        BlackScreenEnergySavingContraryEnable = false;
                        BlackScreenEnergySaving = num - 1;
                        BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(e => e.Key == BlackScreenEnergySaving);
                    }
                    if (RegisterList != null)
                    {
                        // This mirrors case 7: here this register supplies bit 2 of the channel
                        // open speed, and RegisterList[7] supplies field 6..5 for the low bits.
                        RChannelOpenSpeed = (byte)((register.R.GetBitsValue(2, 2) << 2) + RegisterList[7].R.GetBitsValue(6, 5));
                        GChannelOpenSpeed = (byte)((register.G.GetBitsValue(2, 2) << 2) + RegisterList[7].G.GetBitsValue(6, 5));
                        BChannelOpenSpeed = (byte)((register.B.GetBitsValue(2, 2) << 2) + RegisterList[7].B.GetBitsValue(6, 5));
                    }

                    #region 可控软开启模式加速增强控制APP
                    if (RegisterList != null)
                    {
                        // Enhanced speed is two bits: bit 3 of this register is the low bit and
                        // bit 0 of register 14 is the high bit, so 1 and 1 give 1 + 2 = 3. Case 14
                        // rebuilds it from its side.
                        RChannelOpenSpeedEnhanced = (byte)(register.R.GetBitsValue(3, 3) + (RegisterList[14].R.GetBitsValue(0, 0) << 1));
                        GChannelOpenSpeedEnhanced = (byte)(register.G.GetBitsValue(3, 3) + (RegisterList[14].G.GetBitsValue(0, 0) << 1));
                        BChannelOpenSpeedEnhanced = (byte)(register.B.GetBitsValue(3, 3) + (RegisterList[14].B.GetBitsValue(0, 0) << 1));
                    }
                    #endregion

                    #region 150604 坏点消除功能
                    FailureLEDEliminationEn = register.R.GetBitsValue(1, 1) == 1;
                    // This flag is copied to the linked view models whenever ListTransfer exists,
                    // without the VS version check that the other loops apply.
                    if (ListTransfer != null)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.FailureLEDEliminationEn = FailureLEDEliminationEn;
                        }
                    }
                    #endregion
                    break;
                case 11:
                    // Each channel byte holds the coupling mode in 7..6, the grade enable in bit 5
                    // and the grade in 4..0. None of these are copied to the linked view models.
                    CouplingModeR = (byte)register.R.GetBitsValue(7, 6);
                    CouplingModeG = (byte)register.G.GetBitsValue(7, 6);
                    CouplingModeB = (byte)register.B.GetBitsValue(7, 6);
                    CouplingOptimizationGradeEnableG = (register.G.GetBitsValue(5, 5)) == 1;
                    CouplingOptimizationGradeEnableB = (register.B.GetBitsValue(5, 5)) == 1;
                    CouplingOptimizationGradeEnableR = (register.R.GetBitsValue(5, 5)) == 1;
                    CouplingOptimizationGradeR = (byte)register.R.GetBitsValue(4, 0);
                    CouplingOptimizationGradeG = (byte)register.G.GetBitsValue(4, 0);
                    CouplingOptimizationGradeB = (byte)register.B.GetBitsValue(4, 0);
                    break;
                case 12:
                    // The second coupled optimization value comes from 4..0 with its enable in bit
                    // 5. The low byte of V carries the B current gain error.
                    CoupledOptimization2R = (byte)register.R.GetBitsValue(4, 0);
                    CoupledOptimization2G = (byte)register.G.GetBitsValue(4, 0);
                    CoupledOptimization2B = (byte)register.B.GetBitsValue(4, 0);
                    CoupledOptimization2EnabledR = register.R.GetBitsValue(5, 5) == 1;
                    CoupledOptimization2EnabledG = register.G.GetBitsValue(5, 5) == 1;
                    CoupledOptimization2EnabledB = register.B.GetBitsValue(5, 5) == 1;
                    Reg0x0E = (int)register.R.GetBitsValue(7, 6);
                    Reg0x0E = (int)register.G.GetBitsValue(7, 6);
                    Reg0x0E = (int)register.B.GetBitsValue(7, 6);
                    BCurrentGainErr = (byte)register.V.GetBitsValue(7, 0);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.BCurrentGainErr = BCurrentGainErr;
                        }
                    }
                    break;
                case 13:
                    // Cases 13, 14 and 15 carry the R, G and B inflection voltage errors in field
                    // 7..5 of V, and each is propagated on its own.
                    RInflectionVoltageErr = (int)register.V.GetBitsValue(7, 5);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.RInflectionVoltageErr = RInflectionVoltageErr;
                        }
                    }
                    break;
                case 14:
                    if (RegisterList != null)
                    {
                        // This mirrors case 10's enhanced speed: the low bit comes from bit 3 of
                        // RegisterList[10] and the high bit from bit 0 of this register.
                        RChannelOpenSpeedEnhanced = (byte)(RegisterList[10].R.GetBitsValue(3, 3) + (register.R.GetBitsValue(0, 0) << 1));
                        GChannelOpenSpeedEnhanced = (byte)(RegisterList[10].G.GetBitsValue(3, 3) + (register.G.GetBitsValue(0, 0) << 1));
                        BChannelOpenSpeedEnhanced = (byte)(RegisterList[10].B.GetBitsValue(3, 3) + (register.B.GetBitsValue(0, 0) << 1));
                    }
                    GInflectionVoltageErr = (int)register.V.GetBitsValue(7, 5);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.GInflectionVoltageErr = GInflectionVoltageErr;
                        }
                    }
                    break;
                case 15:
                    // Bit 7 of each channel enables the first coupled optimization, whose value is
                    // read from field 4..0 in case 7.
                    CoupledOptimization1EnableR = register.R.GetBitsValue(7, 7) == 1;
                    CoupledOptimization1EnableG = register.G.GetBitsValue(7, 7) == 1;
                    CoupledOptimization1EnableB = register.B.GetBitsValue(7, 7) == 1;
                    BInflectionVoltageErr = (int)register.V.GetBitsValue(7, 5);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.BInflectionVoltageErr = BInflectionVoltageErr;
                        }
                    }
                    break;
                case 16:
                    // Here the flag comes from the incoming register rather than from the stored
                    // RegisterList[16] read at the top of the method.
                    GammaSmoothnessLowSync = (byte)register.V.GetBitsValue(0, 0) == 1;
                    break;
                case 17:
                    // The first gray level field is six bits (5..0) per channel. Levels 2, 3 and 4
                    // are single bits, in cases 20, 21 and 22.
                    GrayLevelR1 = (int)register.R.GetBitsValue(5, 0);
                    GrayLevelG1 = (int)register.G.GetBitsValue(5, 0);
                    GrayLevelB1 = (int)register.B.GetBitsValue(5, 0);
                    // The R resistance spans registers 17 and 18, so a change to either one
                    // recomputes it by passing both indices to ReadResistanceFromVirtualRegisters.
                    // G uses 19 and 20, and B uses 21 and 22.
                    RResistance = ReadResistanceFromVirtualRegisters(17, 18);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.RResistance = RResistance;
                        }
                    }
                    break;
                case 18:
                    Reg0x14 = (int)register.R.GetBitsValue(2, 1);
                    Reg0x14 = (int)register.G.GetBitsValue(2, 1);
                    Reg0x14 = (int)register.B.GetBitsValue(2, 1);
                    RResistance = ReadResistanceFromVirtualRegisters(17, 18);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.RResistance = RResistance;
                        }
                    }
                    break;
                case 19:
                    if (RegisterList != null)
                    {
                        isRGetFromRegister = true;
                        isGGetFromRegister = true;
                        isBGetFromRegister = true;
                        // Each low smoothing level is derived from the full channel byte and that
                        // channel's step constant only, with no partner register.
                        RGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)register.R.GetBitsValue(7, 0), STEPR);
                        GGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)register.G.GetBitsValue(7, 0), STEPG);
                        BGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)register.B.GetBitsValue(7, 0), STEPB);
                    }
                    GResistance = ReadResistanceFromVirtualRegisters(19, 20);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.GResistance = GResistance;
                        }
                    }
                    break;
                case 20:
                    // Bit 3 of each channel byte holds the second gray level; the R resistance
                    // pair's second half is read again below.
                    GrayLevelR2 = (int)register.R.GetBitsValue(3, 3);
                    GrayLevelG2 = (int)register.G.GetBitsValue(3, 3);
                    GrayLevelB2 = (int)register.B.GetBitsValue(3, 3);
                    GResistance = ReadResistanceFromVirtualRegisters(19, 20);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.GResistance = GResistance;
                        }
                    }
                    break;
                case 21:
                    if (RegisterList != null)
                    {
                        // This mirrors case 3: field 5..4 here is the high part, shifted by 4, and
                        // field 3..0 of RegisterList[3] is the low part. Case 3 builds the same
                        // sum but stores it as an int.
                        RShadowEliminationTime = (byte)((register.R.GetBitsValue(5, 4) << 4) + RegisterList[3].R.GetBitsValue(3, 0));
                        GShadowEliminationTime = (byte)((register.G.GetBitsValue(5, 4) << 4) + RegisterList[3].G.GetBitsValue(3, 0));
                        BShadowEliminationTime = (byte)((register.B.GetBitsValue(5, 4) << 4) + RegisterList[3].B.GetBitsValue(3, 0));
                    }
                    if (RegisterList != null)
                    {
                        // Field 7..6 here, shifted by 4, sits above field 7..4 of register 3,
                        // matching case 3's calculation of the moment.
                        RShadowEliminationMoment = (byte)((register.R.GetBitsValue(7, 6) << 4) + RegisterList[3].R.GetBitsValue(7, 4));
                        GShadowEliminationMoment = (byte)((register.G.GetBitsValue(7, 6) << 4) + RegisterList[3].G.GetBitsValue(7, 4));
                        BShadowEliminationMoment = (byte)((register.B.GetBitsValue(7, 6) << 4) + RegisterList[3].B.GetBitsValue(7, 4));
                    }
                    // Bit 3 and bit 2 of each channel byte are kept as separate one-bit values.
                    Reg0x17R = (int)register.R.GetBitsValue(3, 3);
                    Reg0x17G = (int)register.G.GetBitsValue(3, 3);
                    Reg0x17B = (int)register.B.GetBitsValue(3, 3);
                    GrayLevelR3 = (int)register.R.GetBitsValue(2, 2);
                    GrayLevelG3 = (int)register.G.GetBitsValue(2, 2);
                    GrayLevelB3 = (int)register.B.GetBitsValue(2, 2);
                    BResistance = ReadResistanceFromVirtualRegisters(21, 22);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.BResistance = BResistance;
                        }
                    }
                    break;
                case 22:
                    GrayLevelR4 = (int)register.R.GetBitsValue(4, 4);
                    GrayLevelG4 = (int)register.G.GetBitsValue(4, 4);
                    GrayLevelB4 = (int)register.B.GetBitsValue(4, 4);
                    BResistance = ReadResistanceFromVirtualRegisters(21, 22);
                    if (ListTransfer != null && isChipVersionVs)
                    {
                        for (int i = 0; i < ListTransfer.Count; i++)
                        {
                            UserControl wUserControl = ListTransfer[i].UC_Resister;
                            UC_DP_ExtendViewModel vm = (UC_DP_ExtendViewModel)wUserControl.DataContext;
                            vm.BResistance = BResistance;
                        }
                    }
                    break;
                case 24:
                    // Only the R byte's bit 3 sets the shared color temperature enable, while each
                    // channel has its own coefficient mode in 5..4.
                    ColorTemperatureEnable = register.R.GetBitsValue(3, 3) == 1;
                    RColorTemperatureCoefficientMode = (byte)register.R.GetBitsValue(5, 4);
                    GColorTemperatureCoefficientMode = (byte)register.G.GetBitsValue(5, 4);
                    BColorTemperatureCoefficientMode = (byte)register.B.GetBitsValue(5, 4);
                    break;
                case 25:
                    if (RegisterList != null)
                    {
                        // Gray level 3 compensation spans two registers: field 1..0 here forms the
                        // upper two bits, and bit 7 of register 26 supplies the lowest bit. Values
                        // 2 and 1 give 4 + 1 = 5. Levels 1 and 2 sit entirely in this register.
                        GrayLevel3RedCompensation = (byte)((register.R.GetBitsValue(1, 0) << 1) + RegisterList[26].R.GetBitsValue(7, 7));
                        GrayLevel3GreenCompensation = (byte)((register.G.GetBitsValue(1, 0) << 1) + RegisterList[26].G.GetBitsValue(7, 7));
                        GrayLevel3BlueCompensation = (byte)((register.B.GetBitsValue(1, 0) << 1) + RegisterList[26].B.GetBitsValue(7, 7));
                    }
                    GrayLevel1RedCompensation = (byte)register.R.GetBitsValue(7, 5);
                    GrayLevel1GreenCompensation = (byte)register.G.GetBitsValue(7, 5);
                    GrayLevel1BlueCompensation = (byte)register.B.GetBitsValue(7, 5);
                    GrayLevel2RedCompensation = (byte)register.R.GetBitsValue(4, 2);
                    GrayLevel2GreenCompensation = (byte)register.G.GetBitsValue(4, 2);
                    GrayLevel2BlueCompensation = (byte)register.B.GetBitsValue(4, 2);
                    break;
                case 26:
                    if (RegisterList != null)
                    {
                        // This is the same level 3 calculation as case 25, rebuilt when register
                        // 26 changes.
                        GrayLevel3RedCompensation = (byte)((RegisterList[25].R.GetBitsValue(1, 0) << 1) + register.R.GetBitsValue(7, 7));
                        GrayLevel3GreenCompensation = (byte)((RegisterList[25].G.GetBitsValue(1, 0) << 1) + register.G.GetBitsValue(7, 7));
                        GrayLevel3BlueCompensation = (byte)((RegisterList[25].B.GetBitsValue(1, 0) << 1) + register.B.GetBitsValue(7, 7));
                    }

                    // Levels 4 and 5 sit entirely in this register, in fields 6..4 and 3..1.
                    GrayLevel4GreenCompensation = (byte)register.G.GetBitsValue(6, 4);
                    GrayLevel4BlueCompensation = (byte)register.B.GetBitsValue(6, 4);
                    GrayLevel4RedCompensation = (byte)register.R.GetBitsValue(6, 4);
                    GrayLevel5RedCompensation = (byte)register.R.GetBitsValue(3, 1);
                    GrayLevel5GreenCompensation = (byte)register.G.GetBitsValue(3, 1);
                    GrayLevel5BlueCompensation = (byte)register.B.GetBitsValue(3, 1);
                    if (RegisterList != null)
                    {
                        // Gray level 6 compensation places bit 0 of register 26, shifted left by
                        // 2, above field 7..6 of register 27. Values 1 and 3 give 4 + 3 = 7. Case
                        // 27 rebuilds it from its side.
                        GrayLevel6RedCompensation = (byte)((register.R.GetBitsValue(0, 0) << 2) + RegisterList[27].R.GetBitsValue(7, 6));
                        GrayLevel6GreenCompensation = (byte)((register.G.GetBitsValue(0, 0) << 2) + RegisterList[27].G.GetBitsValue(7, 6));
                        GrayLevel6BlueCompensation = (byte)((register.B.GetBitsValue(0, 0) << 2) + RegisterList[27].B.GetBitsValue(7, 6));
                    }
                    break;
                case 27:
                    if (RegisterList != null)
                    {
                        GrayLevel6RedCompensation = (byte)((RegisterList[26].R.GetBitsValue(0, 0) << 2) + register.R.GetBitsValue(7, 6));
                        GrayLevel6GreenCompensation = (byte)((RegisterList[26].G.GetBitsValue(0, 0) << 2) + register.G.GetBitsValue(7, 6));
                        GrayLevel6BlueCompensation = (byte)((RegisterList[26].B.GetBitsValue(0, 0) << 2) + register.B.GetBitsValue(7, 6));
                    }

                    // Levels 7 and 8 sit entirely in register 27, in fields 5..3 and 2..0.
                    GrayLevel7RedCompensation = (byte)register.R.GetBitsValue(5, 3);
                    GrayLevel7GreenCompensation = (byte)register.G.GetBitsValue(5, 3);
                    GrayLevel7BlueCompensation = (byte)register.B.GetBitsValue(5, 3);
                    GrayLevel8RedCompensation = (byte)register.R.GetBitsValue(2, 0);
                    GrayLevel8GreenCompensation = (byte)register.G.GetBitsValue(2, 0);
                    GrayLevel8BlueCompensation = (byte)register.B.GetBitsValue(2, 0);
                    break;
                case 29:
                    // Each channel's black-screen power optimization is the four-bit field 3..0.
                    RBlackScreenPowerOptimization = (byte)register.R.GetBitsValue(3, 0);
                    GBlackScreenPowerOptimization = (byte)register.G.GetBitsValue(3, 0);
                    BBlackScreenPowerOptimization = (byte)register.B.GetBitsValue(3, 0);
                    break;
                case 30:
                    // Index 30 matches a case but changes nothing beyond the two values computed
                    // before the switch.
                    break;
            }
        }
    }
}
