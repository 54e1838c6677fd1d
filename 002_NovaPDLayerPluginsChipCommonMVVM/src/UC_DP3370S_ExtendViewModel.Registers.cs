using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight;
using LangStrResource;
using Nova.DMLayer.Object.ChipCommonData;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    /// <summary>
    /// Members of UC_DP3370S_ExtendViewModel that the part's own files use but do not declare
    /// (their backing fields are in UC_DP3370S_ExtendViewModel.cs), written after the same members
    /// of the DP view model UC_DP_ExtendViewModel. The register positions they write are the ones
    /// SetUCPropertyValue (UC_DP3370S_Extend.MVVM.cs) reads back; the one position that file does
    /// not give is marked PLACEHOLDER.
    /// </summary>
    public partial class UC_DP3370S_ExtendViewModel
    {
        /// <summary>
        /// Maps a knee grade key to its output current range. Keys 0 to 4 raise the upper limit
        /// from 18mA to 36mA; for example, grade 3 gives "0.5mA~30mA". Any other key falls back to
        /// "0.5mA~21mA", the same as key 1.
        /// </summary>
        static string GetCurOutputRange(int key)
        {
            string curOutputRange = "0.5mA~21mA";
            switch (key)
            {
                case 0:
                    curOutputRange = "0.5mA~18mA";
                    break;
                case 1:
                    curOutputRange = "0.5mA~21mA";
                    break;
                case 2:
                    curOutputRange = "0.5mA~25mA";
                    break;
                case 3:
                    curOutputRange = "0.5mA~30mA";
                    break;
                case 4:
                    curOutputRange = "0.5mA~36mA";
                    break;
                default:
                    break;
            }
            return curOutputRange;
        }

        bool isRGetFromRegister = false;
        bool isGGetFromRegister = false;
        bool isBGetFromRegister = false;

        public byte BBlackScreenPowerOptimization
        {

            get
            {
                return _bBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _bBlackScreenPowerOptimization)
                {
                    return;
                }
               
                _bBlackScreenPowerOptimization = value;
                UpdateAdvanceUIValue(29, RGBType.B, 3, 0, value);
                RaisePropertyChanged();
            }
        }

        public int BChannelOpenSpeed
        {
            get
            {
                return _bChannelOpenSpeed;
            }
            set
            {
                if (value == _bChannelOpenSpeed)
                {
                    return;
                }
                _bChannelOpenSpeed = value;

                UpdateChannelOpenSpeedRegister(RGBType.B, value);

                RaisePropertyChanged();
            }
        }

        public int BChannelOpenSpeedEnhanced
        {
            get
            {
                return _bChannelOpenSpeedEnhanced;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _bChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _bChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.B, value);

                RaisePropertyChanged();
            }
        }

        public byte BColorTemperatureCoefficientMode
        {
            get
            {
                return this._bColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._bColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._bColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color B coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.B, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// There is no equality guard, so every assignment, even of the same grade, rewrites index
        /// 9 for blue, refreshes BCurOutputRange and calls SaveResistanceBlue.
        /// </summary>
        public int BConstantCurrentOutputInflectionPointGrade
        {
            get
            {
                return _bConstantCurrentOutputInflectionPointGrade;
            }
            set
            {
                _bConstantCurrentOutputInflectionPointGrade = value;
                UpdateAdvanceUIValue(9, RGBType.B, 7, 5, value);
                RaisePropertyChanged("BConstantCurrentOutputInflectionPointGrade");
                // The range text is derived after the register bits are updated, so it always
                // follows the grade just written.
                BCurOutputRange = GetCurOutputRange(value);
                SaveResistanceBlue();
            }
        }

        /// <summary>
        /// Same rules as the red low level, for blue.
        /// </summary>
        public byte BGammaSmoothingLevelLow
        {
            get
            {
                return _bGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _bGammaSmoothingLevelLow)
                {
                    isBGetFromRegister = false;
                    return;
                }
                _bGammaSmoothingLevelLow = value;
                if (GammaSmoothEnableB)
                {
                    if (BGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _bGammaSmoothingLevelLow = value;

                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.B, 7, 0, SetGammaSmoothingRegValueLow(value, STEPB));
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, SetGammaSmoothingRegValue(BGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPB));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || BGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                BGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(BGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : BGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (BGammaSmoothingLevelLow % K_STEP != 0)
                                BGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(BGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? BGammaSmoothingLevelToGrayLevelJumpingOptimization : BGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                   
                        }
                    }
                    RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.B, 7, 0, 0);
                        
                    }
                }
                RaisePropertyChanged("BGammaSmoothingLevelLow");
                isBGetFromRegister = false;
            }
        }

        /// <summary>
        /// Same rules as the red jump level, with index 4 in place of index 0.
        /// </summary>
        public byte BGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _bGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                if (value == _bGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isBGetFromRegister = false;
                    return;
                }
                _bGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                if (GammaSmoothEnableB)
                {
                    if (BGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _bGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelLow = value;
                    }
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(4, RGBType.All, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, SetGammaSmoothingRegValue(value, BGammaSmoothingLevelLow, STEPB));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        BGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || BGammaSmoothingLevelLow >= K_STEP)
                                BGammaSmoothingLevelLow = (byte)(BGammaSmoothingLevelLow < K_STEP ? K_STEP : BGammaSmoothingLevelLow);
                            else if (BGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                BGammaSmoothingLevelLow = (byte)(BGammaSmoothingLevelLow % K_STEP != 0 ? BGammaSmoothingLevelLow : BGammaSmoothingLevelLow + 1);
                        }
                    }
                    RaisePropertyChanged("BGammaSmoothingLevelLow");
                }
                else
                {
                    if (!isBGetFromRegister)
                    {
                        UpdateAdvanceUIValue(4, RGBType.All, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.B, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isBGetFromRegister = false;
            }
        }

        public int BLowGreyPittingOptimization
        {
            get
            {
                return _bLowGreyPittingOptimization;
            }
            set
            {
                if (value == _bLowGreyPittingOptimization)
                {
                    return;
                }
                _bLowGreyPittingOptimization = value;
                UpdateAdvanceUIValue(8, RGBType.B, 2, 1, value);
                RaisePropertyChanged("BLowGreyPittingOptimization");
            }
        }

        public int BShadowEliminationLevel
        {
            get
            {
                return _bShadowEliminationLevel;
            }
            set
            {
                if (value == _bShadowEliminationLevel)
                {
                    return;
                }
                _bShadowEliminationLevel = value;
                UpdateAdvanceUIValue(9, RGBType.B, 4, 0, value & 31);
                RaisePropertyChanged("BShadowEliminationLevel");
            }
        }

        public bool BShadowEliminationLevelEnable
        {
            get
            {
                return _bShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _bShadowEliminationLevelEnable)
                {
                    return;
                }
                _bShadowEliminationLevelEnable = value;
                UpdateAdvanceUIValue(8, RGBType.B, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("BShadowEliminationLevelEnable");
            }
        }

        public int BShadowEliminationMoment
        {
            get
            {
                return _bShadowEliminationMoment;
            }
            set
            {
                if (value == _bShadowEliminationMoment)
                {
                    return;
                }
                _bShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.B, value);
                RaisePropertyChanged("BShadowEliminationMoment");
            }
        }

        public int BShadowEliminationTime
        {
            get { return _bShadowEliminationTime; }
            set
            {
                if (value == _bShadowEliminationTime) return;
                UpdateShadowEliminationTimeRegister(RGBType.B, value);
                _bShadowEliminationTime = value;
                RaisePropertyChanged("BShadowEliminationTime");
            }
        }

        public int BlackScreenEnergySaving
        {
            get
            {
                return _blackScreenEnergySaving;
            }
            set
            {
                if (value == _blackScreenEnergySaving)
                {
                    return;
                }
                _blackScreenEnergySaving = value;
                // While the switch is off, changing the level still writes 0, and the chosen level
                // takes effect when the switch is turned on.
                UpdateAdvanceUIValue(10, RGBType.All, 5, 4, this.BlackScreenEnergySavingEnable ? BlackScreenEnergySaving + 1 : 0);
                RaisePropertyChanged();
            }
        }

        public bool BlackScreenEnergySavingContraryEnable
        {
            get
            {
                return _blackScreenEnergySavingContraryEnable;
            }
            set
            {
                if (value == _blackScreenEnergySavingContraryEnable)
                {
                    return;
                }
                _blackScreenEnergySavingContraryEnable = value;
                // This flag only updates the view; no register bits are written here.
                RaisePropertyChanged();
            }
        }

        public bool BlackScreenEnergySavingEnable
        {
            get
            {
                return _blackScreenEnergySavingEnable;
            }
            set
            {
                if (value == _blackScreenEnergySavingEnable)
                {
                    return;
                }
                _blackScreenEnergySavingEnable = value;
                // Bits 5..4 of register 10 pack both the switch and the level. 0 means off, and a
                // level is written as level + 1, so level 2 is sent as 3. Both this setter and
                // BlackScreenEnergySaving rewrite the field because each of them affects it.
                UpdateAdvanceUIValue(10, RGBType.All, 5, 4, BlackScreenEnergySavingEnable ? BlackScreenEnergySaving + 1 : 0);
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// BlackScreenEnergySaving 20180820 灰阶值
        /// </summary>
        public KeyAndValue BlackScreenEnergySavingItem
        {
            get
            {
                return _BlackScreenEnergySavingItem;
            }
            set
            {
                // A null selection is ignored so that the level keeps its current value.
                if (value == null)
                    return;

                // The stored item is the entry from the item source with the same Key, so the
                // selection is an instance from the bound list. If no entry matches, the stored
                // item becomes null while the level below is still set from the key.
                _BlackScreenEnergySavingItem = BlackScreenEnergySaving_ItemSource.FirstOrDefault(x => value.Key == x.Key);
                BlackScreenEnergySaving = value.Key;
                RaisePropertyChanged();
            }
        }

        public ObservableCollection<KeyAndValue> BlackScreenEnergySaving_ItemSource
        {
            get
            {
                return _blackScreenEnergySaving_ItemSource;
            }
            set
            {
                _blackScreenEnergySaving_ItemSource = value;
                RaisePropertyChanged();
            }
        }

        public bool ColorTemperatureEnable
        {
            get
            {
                return this._colorTemperatureEnable;
            }
            set
            {
                if (this._colorTemperatureEnable == value) return;

                this._colorTemperatureEnable = value;

                // The three enable bits are sent together in one notification so that they change
                // as a unit for all channels.
                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 色温使能
                list.Add(new UCPropertyNotifyModel() { Index = 21, RGBType = RGBType.All, StartBitIndex = 3, EndBitIndex = 3, Value = value ? 1 : 0 });

                // Bit 6 of register 23 follows the same on/off value as the two flagged bits.
                // PLACEHOLDER: position taken from UC_DP_ExtendViewModel; this part gives no DP3370S position for it.
                list.Add(new UCPropertyNotifyModel() { Index = 23, RGBType = RGBType.All, StartBitIndex = 6, EndBitIndex = 6, Value = value ? 1 : 0 });

                // 发送控制使能
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.All, StartBitIndex = 3, EndBitIndex = 3, Value = value ? 1 : 0 });

                // As with the other writes, the view state changes even when nobody is subscribed
                // to receive the register update.
                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        public int CoupledOptimization1B
        {
            get { return _coupledOptimization1B; }
            set
            {
                if (value == _coupledOptimization1B) return;
                _coupledOptimization1B = value;
                UpdateAdvanceUIValue(0x7, RGBType.B, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization1B");
            }
        }

        public int CoupledOptimization1G
        {
            get { return _coupledOptimization1G; }
            set
            {
                if (value == _coupledOptimization1G) return;
                _coupledOptimization1G = value;
                UpdateAdvanceUIValue(0x7, RGBType.G, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization1G");
            }
        }

        /// <summary>
        /// The value goes into bits 4..0 of register 0x7, while its enable is bit 7 of register
        /// 0xF.
        /// </summary>
        public int CoupledOptimization1R
        {
            get { return _coupledOptimization1R; }
            set
            {
                if (value == _coupledOptimization1R) return;
                _coupledOptimization1R = value;
                UpdateAdvanceUIValue(0x7, RGBType.R, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization1R");
            }
        }

        public int CouplingCoefficientB
        {
            get { return _couplingCoefficientB; }
            set
            {
                if (value == _couplingCoefficientB) return;
                _couplingCoefficientB = value;
                UpdateAdvanceUIValue(0x4, RGBType.B, 7, 3, value);
                RaisePropertyChanged("CouplingCoefficientB");
            }
        }

        public int CouplingCoefficientG
        {
            get { return _couplingCoefficientG; }
            set
            {
                if (value == _couplingCoefficientG) return;
                _couplingCoefficientG = value;
                UpdateAdvanceUIValue(0x4, RGBType.G, 7, 3, value);
                RaisePropertyChanged("CouplingCoefficientG");
            }
        }

        /// <summary>
        /// The coupling coefficient takes the five bits 7..3 of register 0x4.
        /// </summary>
        public int CouplingCoefficientR
        {
            get { return _couplingCoefficientR; }
            set
            {
                if (value == _couplingCoefficientR) return;
                _couplingCoefficientR = value;
                UpdateAdvanceUIValue(0x4, RGBType.R, 7, 3, value);
                RaisePropertyChanged("CouplingCoefficientR");
            }
        }

        public int CouplingEnhanceModeB
        {
            get { return _couplingEnhanceModeB; }
            set
            {
                if (value == _couplingEnhanceModeB) return;
                _couplingEnhanceModeB = value;
                UpdateAdvanceUIValue(0x8, RGBType.B, 7, 6, value);
                RaisePropertyChanged("CouplingEnhanceModeB");
            }
        }

        public int CouplingEnhanceModeG
        {
            get { return _couplingEnhanceModeG; }
            set
            {
                if (value == _couplingEnhanceModeG) return;
                _couplingEnhanceModeG = value;
                UpdateAdvanceUIValue(0x8, RGBType.G, 7, 6, value);
                RaisePropertyChanged("CouplingEnhanceModeG");
            }
        }

        public int CouplingEnhanceModeR
        {
            get { return _couplingEnhanceModeR; }
            set
            {
                if (value == _couplingEnhanceModeR) return;
                _couplingEnhanceModeR = value;
                UpdateAdvanceUIValue(0x8, RGBType.R, 7, 6, value);
                RaisePropertyChanged("CouplingEnhanceModeR");
            }
        }

        public int CouplingModeB
        {
            get { return _couplingModeB; }
            set
            {
                _couplingModeB = value;
                UpdateAdvanceUIValue(0xB, RGBType.B, 7, 6, value);
                RaisePropertyChanged("CouplingModeB");
            }
        }

        public int CouplingModeG
        {
            get { return _couplingModeG; }
            set
            {
                _couplingModeG = value; UpdateAdvanceUIValue(0xB, RGBType.G, 7, 6, value);
                RaisePropertyChanged("CouplingModeG");
            }
        }

        /// <summary>
        /// Unlike the other settings, the coupling mode setters have no equality check, so
        /// assigning the same value writes bits 7..6 of register 0xB again.
        /// </summary>
        public int CouplingModeR
        {
            get { return _couplingModeR; }
            set
            {
                _couplingModeR = value;
                UpdateAdvanceUIValue(0xB, RGBType.R, 7, 6, value);
                RaisePropertyChanged("CouplingModeR");
            }
        }

        public bool CouplingOptimizationEnableB
        {
            get { return _couplingOptimizationEnableB; }
            set
            {
                if (value == _couplingOptimizationEnableB) return;
                _couplingOptimizationEnableB = value;
                UpdateAdvanceUIValue(0x8, RGBType.B, 3, 3, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationEnableB");
            }
        }

        public bool CouplingOptimizationEnableG
        {
            get { return _couplingOptimizationEnableG; }
            set
            {
                if (value == _couplingOptimizationEnableG) return;
                _couplingOptimizationEnableG = value;
                UpdateAdvanceUIValue(0x8, RGBType.G, 3, 3, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationEnableG");
            }
        }

        /// <summary>
        /// Register 0x8 holds several per-channel fields: bit 0 is low gray enhance, bit 3 is
        /// coupling optimization enable and bits 7..6 are the enhance mode.
        /// </summary>
        public bool CouplingOptimizationEnableR
        {
            get { return _couplingOptimizationEnableR; }
            set
            {
                if (value == _couplingOptimizationEnableR) return;
                _couplingOptimizationEnableR = value;
                UpdateAdvanceUIValue(0x8, RGBType.R, 3, 3, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationEnableR");
            }
        }

        public int CouplingOptimizationGradeB
        {
            get { return _couplingOptimizationGradeB; }
            set
            {
                if (value == _couplingOptimizationGradeB) return;
                _couplingOptimizationGradeB = value;
                UpdateAdvanceUIValue(0xB, RGBType.B, 4, 0, value);
                RaisePropertyChanged("CouplingOptimizationGradeB");
            }
        }

        public bool CouplingOptimizationGradeEnableB
        {
            get { return _couplingOptimizationGradeEnableB; }
            set
            {
                if (value == _couplingOptimizationGradeEnableB) return;
                _couplingOptimizationGradeEnableB = value;
                UpdateAdvanceUIValue(0xB, RGBType.B, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationGradeEnableB");
            }
        }

        public bool CouplingOptimizationGradeEnableG
        {
            get { return _couplingOptimizationGradeEnableG; }
            set
            {
                if (value == _couplingOptimizationGradeEnableG) return;
                _couplingOptimizationGradeEnableG = value;
                UpdateAdvanceUIValue(0xB, RGBType.G, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationGradeEnableG");
            }
        }

        public bool CouplingOptimizationGradeEnableR
        {
            get { return _couplingOptimizationGradeEnableR; }
            set
            {
                if (value == _couplingOptimizationGradeEnableR) return;
                _couplingOptimizationGradeEnableR = value;
                UpdateAdvanceUIValue(0xB, RGBType.R, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CouplingOptimizationGradeEnableR");
            }
        }

        public int CouplingOptimizationGradeG
        {
            get { return _couplingOptimizationGradeG; }
            set
            {
                if (value == _couplingOptimizationGradeG) return;
                _couplingOptimizationGradeG = value;
                UpdateAdvanceUIValue(0xB, RGBType.G, 4, 0, value);
                RaisePropertyChanged("CouplingOptimizationGradeG");
            }
        }

        /// <summary>
        /// Register 0xB holds the coupling fields: bits 4..0 are the grade, bit 5 is its enable and
        /// bits 7..6 are the mode.
        /// </summary>
        public int CouplingOptimizationGradeR
        {
            get { return _couplingOptimizationGradeR; }
            set
            {
                if (value == _couplingOptimizationGradeR) return;
                _couplingOptimizationGradeR = value;
                UpdateAdvanceUIValue(0xB, RGBType.R, 4, 0, value);
                RaisePropertyChanged("CouplingOptimizationGradeR");
            }
        }

        /// <summary>
        /// The create define current gain step info.
        /// </summary>
        /// <returns>
        /// The <see cref="CurrentGainStepInfo"/>.
        /// </returns>
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            var store = new CurrentGainStepInfo();
            // 108 is the number of entries the four ranges below add: 39 + 32 + 21 + 16. Changing
            // any range bound means changing this count too.
            store.TotalStep = 108;
            // Only four bands of i are kept, and the rest fall through. In i, bits 5..0 give a
            // multiplier (i & 0x3F) + 1 and bits 7..6 give a factor ((i >> 6) & 3) + 1, so the
            // gain is their product / 128. The bands are picked so the kept gains rise without a
            // gap in order.
            for (int i = 0; i < 256; i++)
            {
                RegistorGainMapping temp = new RegistorGainMapping();
                // Steps 0..38 cover gains from 26/128 = 0.203125 (i = 25) to 64/128 = 0.5 (i =
                // 63).
                if (i >= 25 && i <= 63)
                {
                    // RegistorValue holds the step index (i - 25), not i itself, the same as the
                    // dictionary key.
                    temp.RegistorValue = (byte)(i - 25);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 25, temp);
                    continue;
                }
                else if (i >= 96 && i <= 127)
                {
                    temp.RegistorValue = (byte)(i - 57);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 57, temp);
                    continue;
                }
                else if (i >= 171 && i <= 191)
                {
                    temp.RegistorValue = (byte)(i - 100);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 100, temp);
                    continue;
                }
                else if (i >= 240 && i <= 255)
                {
                    temp.RegistorValue = (byte)(i - 148);
                    temp.CurrentGain = (((i & 0x3F) + 1) * (((i >> 6) & 0x3) + 1)) / 128f;
                    store.GainStepMapping.Add(i - 148, temp);
                    continue;
                }
            }

            return store;
        }

        /// <summary>
        /// This is a linear table of 201 steps, with gain = step / 100, running from 0.00 to 2.00.
        /// Register value, key and step index are all equal.
        /// </summary>
        public CurrentGainStepInfo CreateDefineCurrentGainStepInfo2()
        {
            var store = new CurrentGainStepInfo();
            store.TotalStep = 201;
            for (int i = 0; i <= 200; i++)
            {
                RegistorGainMapping temp = new RegistorGainMapping
                {
                    RegistorValue = (byte)i,
                    CurrentGain = (i) / 100f
                };
                store.GainStepMapping.Add(i, temp);
            }

            return store;
        }

        public byte GBlackScreenPowerOptimization
        {
            get
            {
                return _gBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _gBlackScreenPowerOptimization)
                {
                    return;
                }

                _gBlackScreenPowerOptimization = value;
                UpdateAdvanceUIValue(29, RGBType.G, 3, 0, value);
                RaisePropertyChanged();
            }
        }

        public int GChannelOpenSpeed
        {
            get
            {
                return _gChannelOpenSpeed;
            }
            set
            {
                if (value == _gChannelOpenSpeed)
                {
                    return;
                }
                _gChannelOpenSpeed = value;

                UpdateChannelOpenSpeedRegister(RGBType.G, value);

                RaisePropertyChanged();
            }
        }

        public int GChannelOpenSpeedEnhanced
        {
            get
            {
                return _gChannelOpenSpeedEnhanced;
            }
            set
            {
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _gChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _gChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.G, value);

                RaisePropertyChanged();
            }
        }

        public byte GColorTemperatureCoefficientMode
        {
            get
            {
                return this._gColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._gColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._gColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color G coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.G, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 折点等级G
        /// </summary>
        public int GConstantCurrentOutputInflectionPointGrade
        {
            get =>_gConstantCurrentOutputInflectionPointGrade;
            set
            {
                _gConstantCurrentOutputInflectionPointGrade = value;
                UpdateAdvanceUIValue(9, RGBType.GREEN, 7, 5, value);
                RaisePropertyChanged(nameof(GConstantCurrentOutputInflectionPointGrade));
                GCurOutputRange = GetCurOutputRange(value);
                SaveResistanceGreen();

            }
        }

        /// <summary>
        /// Same rules as the red low level, for green.
        /// </summary>
        public byte GGammaSmoothingLevelLow
        {
            get
            {
                return _gGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _gGammaSmoothingLevelLow)
                {
                    isGGetFromRegister = false;
                    return;
                }
                _gGammaSmoothingLevelLow = value;

                if (GammaSmoothEnableG)
                {
                    if (GGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _gGammaSmoothingLevelLow = value;

                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.G, 7, 0, SetGammaSmoothingRegValueLow(value,STEPG));
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, SetGammaSmoothingRegValue(GGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPG));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || GGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                GGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(GGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : GGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (GGammaSmoothingLevelLow % K_STEP != 0)
                                GGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(GGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? GGammaSmoothingLevelToGrayLevelJumpingOptimization : GGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                        }
                    }
                    RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.G, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("GGammaSmoothingLevelLow");
                isGGetFromRegister = false;
            }
        }

        /// <summary>
        /// Same rules as the red jump level, with index 1 in place of index 0.
        /// </summary>
        public byte GGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _gGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                if (value == _gGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isGGetFromRegister = false;
                    return;
                }
                _gGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                
                if (GammaSmoothEnableG)
                {
                    if (GGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _gGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelLow = value;
                    }
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(1, RGBType.All, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, SetGammaSmoothingRegValue(value, GGammaSmoothingLevelLow, STEPG));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        GGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || GGammaSmoothingLevelLow >= K_STEP)
                                GGammaSmoothingLevelLow = (byte)(GGammaSmoothingLevelLow < K_STEP ? K_STEP : GGammaSmoothingLevelLow);
                            else if (GGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                GGammaSmoothingLevelLow = (byte)(GGammaSmoothingLevelLow % K_STEP != 0 ? GGammaSmoothingLevelLow : GGammaSmoothingLevelLow + 1);
                  
                        }
                    }

                    RaisePropertyChanged("GGammaSmoothingLevelLow");
                }
                else
                {
                    if (!isGGetFromRegister)
                    {
                        UpdateAdvanceUIValue(1, RGBType.All, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.G, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isGGetFromRegister = false;
            }
        }

        public int GLowGreyPittingOptimization
        {
            get
            {
                return _gLowGreyPittingOptimization;
            }
            set
            {
                if (value == _gLowGreyPittingOptimization)
                {
                    return;
                }
                _gLowGreyPittingOptimization = value;
                UpdateAdvanceUIValue(8, RGBType.G, 2, 1, value);
                RaisePropertyChanged("GLowGreyPittingOptimization");
            }
        }

        public int GShadowEliminationLevel
        {
            get
            {
                return _gShadowEliminationLevel;
            }
            set
            {
                if (value == _gShadowEliminationLevel)
                {
                    return;
                }
                _gShadowEliminationLevel = value;
                UpdateAdvanceUIValue(9, RGBType.G, 4, 0, value & 31);
                RaisePropertyChanged("GShadowEliminationLevel");
            }
        }

        public bool GShadowEliminationLevelEnable
        {
            get
            {
                return _gShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _gShadowEliminationLevelEnable)
                {
                    return;
                }
                _gShadowEliminationLevelEnable = value;
                UpdateAdvanceUIValue(8, RGBType.G, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("GShadowEliminationLevelEnable");
            }
        }

        public int GShadowEliminationMoment
        {
            get
            {
                return _gShadowEliminationMoment;
            }
            set
            {
                if (value == _gShadowEliminationMoment)
                {
                    return;
                }
                _gShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.G, value);
                RaisePropertyChanged("GShadowEliminationMoment");
            }
        }

        public int GShadowEliminationTime
        {
            get { return _gShadowEliminationTime; }
            set
            {
                if (value == _gShadowEliminationTime) return;
                // The range check runs before the field is assigned, so an out-of-range value throws
                // from the setter before it is stored.
                UpdateShadowEliminationTimeRegister(RGBType.G, value);
                _gShadowEliminationTime = value;
                RaisePropertyChanged("GShadowEliminationTime");
            }
        }

        public string GainsB
        {
            get => this.gainsB + "mA";
            set
            {
                this.gainsB = value;
                this.RaisePropertyChanged("GainsB");
            }
        }

        public string GainsG
        {
            get => this.gainsG + "mA";
            set
            {
                this.gainsG = value;
                this.RaisePropertyChanged("GainsG");
            }
        }

        public string GainsR
        {
            // The getter appends "mA" and the setter stores the string as given. Assigning a value
            // read back from this property would therefore store "mA" and show it twice. The same
            // holds for every Gains and Gainserr property.
            get => this.gainsR+ "mA";
            set
            {
                this.gainsR = value;
                this.RaisePropertyChanged("GainsR");
            }
        }

        public string GainserrB
        {
            get => this.gainserrB + "mA";
            set
            {
                this.gainserrB = value;
                this.RaisePropertyChanged("GainserrB");
            }
        }

        public string GainserrG
        {
            get => this.gainserrG + "mA";
            set
            {
                this.gainserrG = value;
                this.RaisePropertyChanged("GainserrG");
            }
        }

        public string GainserrR
        {
            get => this.gainserrR + "mA";
            set
            {
                this.gainserrR = value;
                this.RaisePropertyChanged("GainserrR");
            }
        }

        public bool GammaSmoothEnableB
        {
            get
            {
                return _gammaSmoothEnableB;
            }
            set
            {
                if (value == _gammaSmoothEnableB)
                {
                    return;
                }
                _gammaSmoothEnableB = value;
                if (!_gammaSmoothEnableB)
                {
                    UpdateAdvanceUIValue(19, RGBType.B, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.B, 7, 0, 0);

                  
                }
                RaisePropertyChanged("GammaSmoothEnableB");
            }
        }

        public bool GammaSmoothEnableG
        {
            get
            {
                return _gammaSmoothEnableG;
            }
            set
            {
                if (value == _gammaSmoothEnableG)
                {
                    return;
                }
                _gammaSmoothEnableG = value;
                if (!_gammaSmoothEnableG)
                {
                    UpdateAdvanceUIValue(19, RGBType.G, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.G, 7, 0, 0);
                }
                RaisePropertyChanged("GammaSmoothEnableG");
            }
        }

        /// <summary>
        /// Turning smoothing off zeroes registers 19 and 5 for red at once. Turning it on writes
        /// nothing; packed values return on the next level change.
        /// </summary>
        public bool GammaSmoothEnableR
        {
            get
            {
                return _gammaSmoothEnableR;
            }
            set
            {
                if (value == _gammaSmoothEnableR)
                {
                    return;
                }
                _gammaSmoothEnableR = value;
                if (!_gammaSmoothEnableR)
                {
                    UpdateAdvanceUIValue(19, RGBType.R, 7, 0, 0);
                    UpdateAdvanceUIValue(5, RGBType.R, 7, 0, 0);
                }
                RaisePropertyChanged("GammaSmoothEnableR");
            }
        }

        /// <summary>
        /// Turning sync on copies each channel's low level into its jump level. Turning it off
        /// copies nothing and leaves both levels as they are.
        /// </summary>
        public bool GammaSmoothnessLowSync
        {
            get
            {
                return _gammaSmoothnessLowSync;
            }
            set
            {
                if (value == _gammaSmoothnessLowSync)
                {
                    return;
                }
                _gammaSmoothnessLowSync = value;
                // Index 16 takes 1 or 0 for all channels at once, before the jump levels are
                // copied below.
                UpdateAdvanceUIValue(16, RGBType.All, 0, 0, value?1:0);
                RaisePropertyChanged("GammaSmoothnessLowSync");
                if (value)
                {
                    RGammaSmoothingLevelToGrayLevelJumpingOptimization = RGammaSmoothingLevelLow;
                    GGammaSmoothingLevelToGrayLevelJumpingOptimization = GGammaSmoothingLevelLow;
                    BGammaSmoothingLevelToGrayLevelJumpingOptimization = BGammaSmoothingLevelLow;
                }
            }
        }

        /// <summary>
        /// Reverse of SetGammaSmoothingRegValue. Bits 2..0 are the step count d, bits 6..4 the
        /// remainder a1, and bit 3 the reached-step bit a2. d and a2 each add one step, and a
        /// GAMMAOPT other than 0 takes one step back off d. Example: 0xB9 with step 8, GAMMAOPT 0
        /// and reg1 of 8 or more gives 3 + 8 + 8 = 19.
        /// </summary>
        private byte GetGammaSmoothing(byte reg, byte reg1, int step)
        {
            byte value;
            byte d = ByteOperation.GetBitsValue(reg, 2, 0);
            byte a1 = ByteOperation.GetBitsValue(reg, 6, 4);
            byte a2 = ByteOperation.GetBitsValue(reg, 3, 3);

            if (a2 == 0 && d == 0)
                value = a1;
            else
            {
                if (GAMMAOPT == 0)
                {
                    // When reg1 is below one step, only the remainder is returned, whatever d and
                    // a2 hold.
                    if (reg1 / step == 0)
                        value = a1;
                    else
                        value = (byte)(a1 + d * step + a2 * step);
                }
                else
                {
                    if (reg1 / step == 0)
                        value = a1;
                    else
                        value = (byte)(a1 + (d - 1) * step + a2 * step);
                }
            }
            return value;
        }

        /// <summary>
        /// Reverse of SetGammaSmoothingRegValueLow. Unlike GetGammaSmoothing, it does not check a
        /// second level. Example: 0x67 with step 8 and GAMMAOPT 0 gives d 1, a1 3, a2 1, so 3 + 8 +
        /// 8 = 19.
        /// </summary>
        private byte GetGammaSmoothingLow(byte reglow,int step)
        {
            byte value;
            byte d = ByteOperation.GetBitsValue(reglow, 4, 2);
            byte a1 = ByteOperation.GetBitsValue(reglow, 7, 5);
            byte a2 = ByteOperation.GetBitsValue(reglow, 0, 0);
            if (a2 == 0 && d == 0)
                value = a1;
            else
            {
                if (GAMMAOPT == 0)
                {
                    value = (byte)(a1 + d * step + step * a2);
                }
                else
                {
                    value = (byte)(a1 + (d - 1) * step + step * a2);
                }

            }

            return value;
        }

        public int GrayLevel1BlueCompensation
        {
            get
            {
                return this._grayLevel1BlueCompensation;
            }
            set
            {
                if (this._grayLevel1BlueCompensation == value) return;

                this._grayLevel1BlueCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.B, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        public int GrayLevel1GreenCompensation
        {
            get
            {
                return this._grayLevel1GreenCompensation;
            }
            set
            {
                if (this._grayLevel1GreenCompensation == value) return;

                this._grayLevel1GreenCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.G, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        public int GrayLevel1RedCompensation
        {
            get
            {
                return this._grayLevel1RedCompensation;
            }
            set
            {
                if (this._grayLevel1RedCompensation == value) return;

                this._grayLevel1RedCompensation = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // 灰阶1补偿
                list.Add(new UCPropertyNotifyModel() { Index = 25, RGBType = RGBType.R, StartBitIndex = 7, EndBitIndex = 5, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        public int GrayLevel2BlueCompensation
        {
            get
            {
                return this._grayLevel2BlueCompensation;
            }

            set
            {
                if (this._grayLevel2BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel2BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2BlueCompensation");
            }
        }

        public int GrayLevel2GreenCompensation
        {
            get
            {
                return this._grayLevel2GreenCompensation;
            }

            set
            {
                if (this._grayLevel2GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel2GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2GreenCompensation");
            }
        }

        public int GrayLevel2RedCompensation
        {
            get
            {
                return this._grayLevel2RedCompensation;
            }

            set
            {
                // An equal value returns early, so the register listener is not sent a repeat
                // write and no change event is raised.
                if (this._grayLevel2RedCompensation == value)
                {
                    return;
                }

                this._grayLevel2RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        // The gray-level fields are packed without gaps from register 25 bit 4
                        // down to register 27 bit 0, three bits per level: L2 4..2, L3 1..0 plus
                        // 26:7, L4 6..4, L5 3..1, L6 0 plus 27:7..6, L7 5..3, L8 2..0.
                        // StartBitIndex is the high bit and EndBitIndex is the low bit. Green and
                        // blue use the same bits, tagged with their own RGBType.
                        Index = 25,
                        RGBType = RGBType.RED,
                        StartBitIndex = 4, 
                        EndBitIndex = 2,
                        Value = value
                    }
                };
                // The register listener is notified before the UI change event. When nothing is
                // subscribed, only the field and the UI are updated.
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel2RedCompensation");
            }
        }

        public int GrayLevel3BlueCompensation
        {
            get
            {
                return this._grayLevel3BlueCompensation;
            }

            set
            {
                if (this._grayLevel3BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel3BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3BlueCompensation");
            }
        }

        public int GrayLevel3GreenCompensation
        {
            get
            {
                return this._grayLevel3GreenCompensation;
            }

            set
            {
                if (this._grayLevel3GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel3GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 25,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3GreenCompensation");
            }
        }

        public int GrayLevel3RedCompensation
        {
            get
            {
                return this._grayLevel3RedCompensation;
            }

            set
            {
                if (this._grayLevel3RedCompensation == value)
                {
                    return;
                }

                this._grayLevel3RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        // Level 3 is a 3-bit value split across two registers. Value bits 2..1 go
                        // to register 25 bits 1..0, and value bit 0 goes to register 26 bit 7. For
                        // example, 5 (101b) gives 2 in register 25 and 1 in register 26. Both
                        // parts are sent in one list so the listener sees the whole value at once.
                        Index = 25,
                        RGBType = RGBType.RED,
                        StartBitIndex = 1, 
                        EndBitIndex = 0,
                        Value = (value >> 1) & 0x3
                    },new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.RED,
                        StartBitIndex = 7, 
                        EndBitIndex = 7,
                        Value = value & 0x01
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel3RedCompensation");
            }
        }

        public int GrayLevel4BlueCompensation
        {
            get
            {
                return this._grayLevel4BlueCompensation;
            }

            set
            {
                if (this._grayLevel4BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel4BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4BlueCompensation");
            }
        }

        public int GrayLevel4GreenCompensation
        {
            get
            {
                return this._grayLevel4GreenCompensation;
            }

            set
            {
                if (this._grayLevel4GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel4GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4GreenCompensation");
            }
        }

        public int GrayLevel4RedCompensation
        {
            get
            {
                return this._grayLevel4RedCompensation;
            }

            set
            {
                if (this._grayLevel4RedCompensation == value)
                {
                    return;
                }

                this._grayLevel4RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.RED,
                        StartBitIndex = 6, 
                        EndBitIndex = 4,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel4RedCompensation");
            }
        }

        public int GrayLevel5BlueCompensation
        {
            get
            {
                return this._grayLevel5BlueCompensation;
            }

            set
            {
                if (this._grayLevel5BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel5BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5BlueCompensation");
            }
        }

        public int GrayLevel5GreenCompensation
        {
            get
            {
                return this._grayLevel5GreenCompensation;
            }

            set
            {
                if (this._grayLevel5GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel5GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5GreenCompensation");
            }
        }

        public int GrayLevel5RedCompensation
        {
            get
            {
                return this._grayLevel5RedCompensation;
            }

            set
            {
                if (this._grayLevel5RedCompensation == value)
                {
                    return;
                }

                this._grayLevel5RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.RED,
                        StartBitIndex = 3, 
                        EndBitIndex = 1,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel5RedCompensation");
            }
        }

        public int GrayLevel6BlueCompensation
        {
            get
            {
                return this._grayLevel6BlueCompensation;
            }

            set
            {
                if (this._grayLevel6BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel6BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6BlueCompensation");
            }
        }

        public int GrayLevel6GreenCompensation
        {
            get
            {
                return this._grayLevel6GreenCompensation;
            }

            set
            {
                if (this._grayLevel6GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel6GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 26,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6GreenCompensation");
            }
        }

        public int GrayLevel6RedCompensation
        {
            get
            {
                return this._grayLevel6RedCompensation;
            }

            set
            {
                if (this._grayLevel6RedCompensation == value)
                {
                    return;
                }

                this._grayLevel6RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        // Level 6 is split across two registers. Value bit 2 (value >> 2) goes to
                        // register 26 bit 0, and bits 1..0 go to register 27 bits 7..6. For
                        // example, 6 (110b) gives 1 and 2.
                        Index = 26,
                        RGBType = RGBType.RED,
                        StartBitIndex = 0, 
                        EndBitIndex = 0,
                        Value = (value >> 2)
                    },new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.RED,
                        StartBitIndex = 7, 
                        EndBitIndex = 6,
                        Value = value&0x03
                    },
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel6RedCompensation");
            }
        }

        public int GrayLevel7BlueCompensation
        {
            get
            {
                return this._grayLevel7BlueCompensation;
            }

            set
            {
                if (this._grayLevel7BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel7BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7BlueCompensation");
            }
        }

        public int GrayLevel7GreenCompensation
        {
            get
            {
                return this._grayLevel7GreenCompensation;
            }

            set
            {
                if (this._grayLevel7GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel7GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7GreenCompensation");
            }
        }

        public int GrayLevel7RedCompensation
        {
            get
            {
                return this._grayLevel7RedCompensation;
            }

            set
            {
                if (this._grayLevel7RedCompensation == value)
                {
                    return;
                }

                this._grayLevel7RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.RED,
                        StartBitIndex = 5, 
                        EndBitIndex = 3,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel7RedCompensation");
            }
        }

        public int GrayLevel8BlueCompensation
        {
            get
            {
                return this._grayLevel8BlueCompensation;
            }

            set
            {
                if (this._grayLevel8BlueCompensation == value)
                {
                    return;
                }

                this._grayLevel8BlueCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.BLUE,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8BlueCompensation");
            }
        }

        public int GrayLevel8GreenCompensation
        {
            get
            {
                return this._grayLevel8GreenCompensation;
            }

            set
            {
                if (this._grayLevel8GreenCompensation == value)
                {
                    return;
                }

                this._grayLevel8GreenCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.GREEN,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8GreenCompensation");
            }
        }

        public int GrayLevel8RedCompensation
        {
            get
            {
                return this._grayLevel8RedCompensation;
            }

            set
            {
                if (this._grayLevel8RedCompensation == value)
                {
                    return;
                }

                this._grayLevel8RedCompensation = value;
                var models = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 27,
                        RGBType = RGBType.RED,
                        StartBitIndex = 2, 
                        EndBitIndex = 0,
                        Value = value
                    }
                };
                UCPropertyNotify?.Invoke(models);
                this.RaisePropertyChanged("GrayLevel8RedCompensation");
            }
        }

        public int GrayLevelB1
        {
            get => _grayLevelB1;
            set
            {
                if (_grayLevelB1 == value)
                    return;

                _grayLevelB1 = value;
                UpdateAdvanceUIValue(17, RGBType.B, 5, 0, (_grayLevelB1));

                // The B level is rebuilt from the same bit positions as R, read from the B bytes.
                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        public int GrayLevelB2
        {
            get => _grayLevelB2;
            set
            {
                if (_grayLevelB2 == value)
                    return;

                _grayLevelB2 = value;
                UpdateAdvanceUIValue(20, RGBType.B, 3, 3, (_grayLevelB2));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        public int GrayLevelB3
        {
            get => _grayLevelB3;
            set
            {
                if (_grayLevelB3 == value)
                    return;

                _grayLevelB3 = value;
                UpdateAdvanceUIValue(21, RGBType.B, 2, 2, (_grayLevelB3));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        public int GrayLevelB4
        {
            get => _grayLevelB4;
            set
            {
                if (_grayLevelB4 == value)
                    return;

                _grayLevelB4 = value;
                UpdateAdvanceUIValue(22, RGBType.B, 4, 4, (_grayLevelB4));

                this._grayLevelB = (int)(UIntOperation.GetBitsValue(RegisterList[17].B, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].B, 3, 3) * 64 +
                    UIntOperation.GetBitsValue(RegisterList[21].B, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].B, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelB");
            }
        }

        public int GrayLevelG3
        {
            get => _grayLevelG3;
            set
            {
                if (_grayLevelG3 == value)
                    return;

                _grayLevelG3 = value;
                UpdateAdvanceUIValue(21, RGBType.G, 2, 2, (_grayLevelG3));

                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                     UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }

        public int GrayLevelG4
        {
            get => _grayLevelG4;
            set
            {
                if (_grayLevelG4 == value)
                    return;

                _grayLevelG4 = value;
                UpdateAdvanceUIValue(22, RGBType.G, 4, 4, (_grayLevelG4));

                this._grayLevelG = (int)(UIntOperation.GetBitsValue(RegisterList[17].G, 5, 0) + UIntOperation.GetBitsValue(RegisterList[20].G, 3, 3) * 64 +
                    UIntOperation.GetBitsValue(RegisterList[21].G, 2, 2) * 128 + UIntOperation.GetBitsValue(RegisterList[22].G, 4, 4) * 256);
                RaisePropertyChanged("GrayLevelG");
            }
        }

        /// <summary>
        /// When K_CORNER is 0, only keys 3 and 4 are offered. Otherwise keys 0 to 4 are offered.
        /// The labels are rebuilt in the current language from the "chip_level1" string.
        /// </summary>
        void InitConstantCurrentGrade() {
            var tempSelectVlaueR = this.RConstantCurrentOutputInflectionPointGrade;
            var tempSelectVlaueG = this.GConstantCurrentOutputInflectionPointGrade;
            var tempSelectVlaueB = this.BConstantCurrentOutputInflectionPointGrade;
            if (K_CORNER == 0) {//折点 4级
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Clear();
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() { Key =3, DispalyName = 3.ToString() + ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() { Key =4, DispalyName = 4.ToString() + ModeBase.GetLangStrEx("级", "chip_level1") });

            }
            else {//折点 5级
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Clear();
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =0,DispalyName=0.ToString()+ ModeBase.GetLangStrEx("级","chip_level1")});
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =1, DispalyName=1.ToString()+ ModeBase.GetLangStrEx("级","chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =2,DispalyName=2.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =3,DispalyName=3.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });
                ConstantCurrentOutputInflectionPointGrade_ItemSource.Add(new KeyAndValue() {  Key =4,DispalyName=4.ToString()+ ModeBase.GetLangStrEx("级", "chip_level1") });

            }
            // The grade setters have no equality check, so restoring the three selections always
            // re-sends register 9 bits 7..5 for each colour. It also recomputes the ranges and
            // calls the SaveResistance methods.
            RConstantCurrentOutputInflectionPointGrade = tempSelectVlaueR;
            GConstantCurrentOutputInflectionPointGrade = tempSelectVlaueG;
            BConstantCurrentOutputInflectionPointGrade = tempSelectVlaueB;
        }

        /// <summary>
        /// The keys are 0 to 2 and the labels read modes 1 to 3, so a key is one less than the
        /// number shown.
        /// </summary>
        void InitCouplingModes() {
            int tempSelectVlaueR =  CouplingModeR;
            int tempSelectVlaueG = CouplingModeG;
            int tempSelectVlaueB = CouplingModeB;
            CouplingModes.Clear();
            CouplingModes.Add(new KeyAndValue() { Key = 0, DispalyName = 1.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });
            CouplingModes.Add(new KeyAndValue() { Key = 1, DispalyName = 2.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });
            CouplingModes.Add(new KeyAndValue() { Key = 2, DispalyName = 3.ToString() + ModeBase.GetLangStrEx("模式", "Burn_Mode") });

            CouplingModeR = tempSelectVlaueR;
            CouplingModeG =tempSelectVlaueG ;
            CouplingModeB = tempSelectVlaueB;
        }

        public int KColor
        {
            get
            {
                return this._kColor;
            }
            set
            {
                if (this._kColor == value) return;

                this._kColor = value;

                // Only the visibility of the adjustment controls depends on this value; no
                // register is written.
                UpdateColorTemperatureAdjustmentVisibility();

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// K_ADD and K_STEP raise no change notice and write no register. They only steer how the
        /// smoothing levels are clamped and packed on the next level change.
        /// </summary>
        public int K_ADD { get; set; }

        /// <summary>
        /// 需要控制折点等级
        /// </summary>
        public int K_CORNER
        {
            get => _kCorner;
            set
            {
                // Changing K_CORNER does not rebuild the grade list. The list changes only when
                // InitConstantCurrentGrade runs again.
                if (_kCorner == value) return;
                _kCorner = value;
                RaisePropertyChanged(nameof(K_CORNER));
            }
        }

        public int K_MAXDISSHD { get; set; }

        public int K_STEP { get; set; }

        /// <summary>
        /// The limit is read only from the R bytes, and the GrayLevelR, GrayLevelG and GrayLevelB
        /// setters all clamp against it. Bits 7..5 of register 22 share their byte with bit 4, the
        /// 256 step of the gray levels.
        /// </summary>
        public int MaxGrayLevel
        {
            get
            {
                // Recomputed from the registers on every read, so a value stored through the
                // setter lasts only until the next get. Bits 6..0 of register 2 give 0..127, bit 3
                // of register 18 adds 128, and bits 7..5 of register 22 add multiples of 256. With
                // every bit set, the limit is 127 + 128 + 7 * 256 = 2047.
                this._maxGrayLevel = (int)(UIntOperation.GetBitsValue(RegisterList[2].R, 6, 0) +
                    UIntOperation.GetBitsValue(RegisterList[18].R, 3, 3) * 128 + UIntOperation.GetBitsValue(RegisterList[22].R, 7, 5) * 256);
                return this._maxGrayLevel;
            }
            set
            {
                _maxGrayLevel = value;
                RaisePropertyChanged();
            }
        }

        public byte RBlackScreenPowerOptimization
        {
            get
            {
                return _rBlackScreenPowerOptimization;
            }
            set
            {
                if (value == _rBlackScreenPowerOptimization)
                {
                    return;
                }
               
                _rBlackScreenPowerOptimization = value;
                // Bits 3..0 of register 29 (as SetUCPropertyValue reads them back), one byte per channel, are written with the value as
                // given.
                UpdateAdvanceUIValue(29, RGBType.R, 3, 0, value); 
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the enhanced speed, this setter has no range guard, and the masking in
        /// UpdateChannelOpenSpeedRegister keeps only the low three bits.
        /// </summary>
        public int RChannelOpenSpeed
        {
            get
            {
                return _rChannelOpenSpeed;
            }
            set
            {
                if (value == _rChannelOpenSpeed)
                {
                    return;
                }
                _rChannelOpenSpeed = value;

                UpdateChannelOpenSpeedRegister(RGBType.R, value);
                RaisePropertyChanged();
            }
        }

        public int RChannelOpenSpeedEnhanced
        {
            get
            {
                return _rChannelOpenSpeedEnhanced;
            }
            set
            {
                // A value outside 0..3 is dropped silently, with no register write and no change
                // notification, so the bound control keeps showing its own value.
                if (value < 0 || value > 3)
                {
                    return;
                }
                if (value == _rChannelOpenSpeedEnhanced)
                {
                    return;
                }
                _rChannelOpenSpeedEnhanced = value;

                UpdateChannelOpenSpeedEnhancedRegister(RGBType.R, value);

                RaisePropertyChanged();
            }
        }

        public byte RColorTemperatureCoefficientMode
        {
            get
            {
                return this._rColorTemperatureCoefficientMode;
            }
            set
            {
                if (value == this._rColorTemperatureCoefficientMode)
                {
                    return;
                }

                this._rColorTemperatureCoefficientMode = value;

                List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();

                // RGB color R coefficient modes
                list.Add(new UCPropertyNotifyModel() { Index = 24, RGBType = RGBType.R, StartBitIndex = 5, EndBitIndex = 4, Value = value });

                this.UCPropertyNotify?.Invoke(list);

                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// 折点等级R。
        /// </summary>
        public int RConstantCurrentOutputInflectionPointGrade
        {
            get=> _rConstantCurrentOutputInflectionPointGrade;
            set
            {
                _rConstantCurrentOutputInflectionPointGrade = value;
                // Register 9 bits 7..5, with the colour chosen by RGBType. Three bits hold grades
                // 0 to 7, and the list offers at most 0 to 4.
                UpdateAdvanceUIValue(9, RGBType.R, 7, 5, value);
                RaisePropertyChanged(nameof(RConstantCurrentOutputInflectionPointGrade));
                // Grades outside 0 to 4 show the default range of 0.5mA~21mA.
                RCurOutputRange = GetCurOutputRange(value);
                SaveResistanceRed();

            }
        }

        /// <summary>
        /// Mirrors the jump-level setter with the roles swapped. Register 19 takes the low level
        /// packed alone, and register 5 takes the pair packed together.
        /// </summary>
        public byte RGammaSmoothingLevelLow
        {
            get
            {
                return _rGammaSmoothingLevelLow;
            }
            set
            {
                if (value == _rGammaSmoothingLevelLow)
                {
                    isRGetFromRegister = false;
                    return;
                }
                _rGammaSmoothingLevelLow = value;

                if (GammaSmoothEnableR)
                {
                    // Once the jump level has reached K_STEP, the low level may not go below
                    // K_STEP.
                    if (RGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _rGammaSmoothingLevelLow = value;

                    // As in the jump-level setter, this nested set clears isRGetFromRegister when
                    // it changes the jump level, before the check below.
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.R, 7, 0, SetGammaSmoothingRegValueLow(value, STEPR));
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, SetGammaSmoothingRegValue(RGammaSmoothingLevelToGrayLevelJumpingOptimization, value, STEPR));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelToGrayLevelJumpingOptimization = value;
                    }
                    else
                    {
                        // With K_ADD 0 the jump level is raised to K_STEP, or bumped off a
                        // multiple by one, by the same rule the jump-level setter applies to the
                        // low level.
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || RGammaSmoothingLevelToGrayLevelJumpingOptimization >= K_STEP)
                                RGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(RGammaSmoothingLevelToGrayLevelJumpingOptimization < K_STEP ? K_STEP : RGammaSmoothingLevelToGrayLevelJumpingOptimization);
                            else if (RGammaSmoothingLevelLow % K_STEP != 0)
                                RGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)(RGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0 ? RGammaSmoothingLevelToGrayLevelJumpingOptimization : RGammaSmoothingLevelToGrayLevelJumpingOptimization + 1);
                       
                        }
                    }
                    RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
                }
                else
                {
                    // With smoothing off, only register 19 is zeroed. Register 5 is left to the
                    // jump-level setter and to GammaSmoothEnableR.
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(19, RGBType.R, 7, 0, 0);
                        
                    }
                }
                RaisePropertyChanged("RGammaSmoothingLevelLow");
                isRGetFromRegister = false;
            }
        }

        public byte RGammaSmoothingLevelToGrayLevelJumpingOptimization
        {
            get
            {
                return _rGammaSmoothingLevelToGrayLevelJumpingOptimization;
            }
            set
            {
                // Even an unchanged value clears isRGetFromRegister, so the flag never outlives
                // the one assignment it was set for.
                if (value == _rGammaSmoothingLevelToGrayLevelJumpingOptimization)
                {
                    isRGetFromRegister = false;
                    return;
                }
                // Stored before the enable check, so the entered level is kept and shown even
                // while smoothing is off.
                _rGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                if (GammaSmoothEnableR)
                {
                    // Once the low level has reached K_STEP, the jump level may not go below
                    // K_STEP, and the clamped value replaces the one just stored. Example: K_STEP
                    // 8, low level 10, value 5 is stored as 8.
                    if (RGammaSmoothingLevelLow >= K_STEP)
                        value = value < K_STEP ? (byte)K_STEP : value;
                    _rGammaSmoothingLevelToGrayLevelJumpingOptimization = value;

                    // This nested set runs the low-level setter, which clears isRGetFromRegister
                    // at its end. So when it changes the low level, the check below sees the flag
                    // cleared.
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelLow = value;
                    }
                    if (!isRGetFromRegister)
                    {
                        // Index 0 takes the red jump level itself, and register 5 takes it packed
                        // with the current low level. Reading STEPR here also refreshes
                        // MaxRegSetR.
                        UpdateAdvanceUIValue(0, RGBType.All, 15, 7, value);
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, SetGammaSmoothingRegValue(value, RGammaSmoothingLevelLow, STEPR));
                    }
                    if (GammaSmoothnessLowSync)
                    {
                        RGammaSmoothingLevelLow = value;
                    }
                    else
                    {
                        // With K_ADD 0 the low level is pushed to match. It is raised to K_STEP
                        // once either level has reached K_STEP. Below that, it is bumped by one
                        // when the jump level is off a multiple of K_STEP and the low level is on
                        // one. With K_STEP 0 the first test always holds, so the modulo never
                        // divides by zero.
                        if (K_ADD == 0)
                        {
                            if (value >= K_STEP || RGammaSmoothingLevelLow >= K_STEP)
                                RGammaSmoothingLevelLow = (byte)(RGammaSmoothingLevelLow < K_STEP ? K_STEP : RGammaSmoothingLevelLow);
                            else if (RGammaSmoothingLevelToGrayLevelJumpingOptimization % K_STEP != 0)
                                RGammaSmoothingLevelLow = (byte)(RGammaSmoothingLevelLow % K_STEP != 0 ? RGammaSmoothingLevelLow : RGammaSmoothingLevelLow + 1);
                        }
                    }

                    // Raised here because the clamp or the nested sets above may have changed the
                    // low level without the UI hearing of it.
                    RaisePropertyChanged("RGammaSmoothingLevelLow");
                }
                else
                {
                    // With smoothing off, index 0 and register 5 are written as 0 for red, but the
                    // entered level stays in the field.
                    if (!isRGetFromRegister)
                    {
                        UpdateAdvanceUIValue(0, RGBType.All, 15, 7, 0);
                        UpdateAdvanceUIValue(5, RGBType.R, 7, 0, 0);
                    }
                }
                RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
                isRGetFromRegister = false;
            }
        }

        public int RLowGreyPittingOptimization
        {
            get
            {
                return _rLowGreyPittingOptimization;
            }
            set
            {
                if (value == _rLowGreyPittingOptimization)
                {
                    return;
                }
                _rLowGreyPittingOptimization = value;
                // Goes through index 8, the same index the shadow elimination enable uses.
                UpdateAdvanceUIValue(8, RGBType.R, 2, 1, value);
                RaisePropertyChanged("RLowGreyPittingOptimization");
            }
        }

        public int RShadowEliminationLevel
        {
            get
            {
                return _rShadowEliminationLevel;
            }
            set
            {
                if (value == _rShadowEliminationLevel)
                {
                    return;
                }
                _rShadowEliminationLevel = value;
                // Only the low five bits are written, so 35 writes 3 while the property keeps 35.
                UpdateAdvanceUIValue(9, RGBType.R, 4, 0, value & 31);
                RaisePropertyChanged("RShadowEliminationLevel");
            }
        }

        public bool RShadowEliminationLevelEnable
        {
            get
            {
                return _rShadowEliminationLevelEnable;
            }
            set
            {
                if (value == _rShadowEliminationLevelEnable)
                {
                    return;
                }
                _rShadowEliminationLevelEnable = value;
                // Writes 1 or 0 through index 8, shared with the low-grey setting.
                UpdateAdvanceUIValue(8, RGBType.R, 4, 4, value ? 1 : 0);
                RaisePropertyChanged("RShadowEliminationLevelEnable");
            }
        }

        public int RShadowEliminationMoment
        {
            get
            {
                return _rShadowEliminationMoment;
            }
            set
            {
                if (value == _rShadowEliminationMoment)
                {
                    return;
                }
                _rShadowEliminationMoment = value;
                UpdateShadowEliminationMomentRegister(RGBType.R, value);
                RaisePropertyChanged("RShadowEliminationMoment");
            }
        }

        public int RShadowEliminationTime
        {
            get
            {
                return _rShadowEliminationTime;
            }
            set
            {
                if (value == _rShadowEliminationTime)
                {
                    return;
                }
                UpdateShadowEliminationTimeRegister(RGBType.R, value);
                _rShadowEliminationTime = value;
                RaisePropertyChanged("RShadowEliminationTime");
            }
        }

        public int Reg0x17B
        {
            get
            {
                return _reg0x17B;
            }
            set
            {
                if (value == _reg0x17B)
                {
                    return;
                }
                _reg0x17B = value;
                RaisePropertyChanged("Reg0x17B");
            }
        }

        public int Reg0x17G
        {
            get
            {
                return _reg0x17G;
            }
            set
            {
                if (value == _reg0x17G)
                {
                    return;
                }
                _reg0x17G = value;
                RaisePropertyChanged("Reg0x17G");
            }
        }

        /// <summary>
        /// Only used by STEPR when K_STEP is 1. Setting it writes no register and does not refresh
        /// STEPR or MaxRegSetR, which change only when STEPR is next read.
        /// </summary>
        public int Reg0x17R
        {
            get
            {
                return _reg0x17R;
            }
            set
            {
                if (value == _reg0x17R)
                {
                    return;
                }
                _reg0x17R = value;
                RaisePropertyChanged("Reg0x17R");
            }
        }

        public int STEPB
        {
            get
            {
                if (K_STEP == 0)
                    _stepB = 8;
                else if (K_STEP == 1)
                    _stepB = Reg0x17B == 1 ? 8 : 4;
                else
                    _stepB = 4;
                MaxRegSetB = 4 * _stepB;
                return _stepB;
            }
        }

        public int STEPG
        {
            get
            {
                if (K_STEP == 0)
                    _stepG = 8;
                else if (K_STEP == 1)
                    _stepG = Reg0x17G == 1 ? 8 : 4;
                else
                    _stepG = 4;
                MaxRegSetG = 4 * _stepG;
                return _stepG;
            }
        }

        /// <summary>
        /// Every read has a side effect: it also sets MaxRegSetR to four steps and raises that
        /// change. K_STEP 0 gives 8, K_STEP 1 gives 8 only when Reg0x17R is 1, and any other K_STEP
        /// gives 4, so MaxRegSetR becomes 32 or 16. The step is never 0, so the packing helpers
        /// cannot divide by zero.
        /// </summary>
        public int STEPR
        {
            get
            {
                if (K_STEP == 0)
                    _stepR = 8;
                else if (K_STEP == 1)
                    _stepR = Reg0x17R == 1 ? 8 : 4;
                else
                    _stepR = 4;
                MaxRegSetR = 4 * _stepR;
                return _stepR;
            }
        }

    /// <summary>
    /// set current gain from 46 register group
    /// </summary>
    private void UpdateCurrentGain()
    {
      if (!IsExternalResistorSupported || RegisterList == null)
      {
        return;
      }

      // Nothing is refreshed while editing is in progress, so values being typed are not replaced.
      if (Common.Params.ConstValue.Instance.IsEditing)
      {
        return;
      }

      // With the external resistor enabled, the gains are not read from register 6; the resistance
      // values are saved instead.
      if(IsExternalResistorEnable)
      {
        SaveResistanceRed();
        SaveResistanceGreen();
        SaveResistanceBlue();
        return;
      }

      RCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].R, 7, 0));
      GCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].G, 7, 0));
      BCurrentGain = RegValueToUICurrentValue((ushort)UIntOperation.GetBitsValue(RegisterList[6].B, 7, 0));


      // Only for VS2P are the gains copied to every view model in ListTransfer. Each UC_Resister's
      // DataContext must be a UC_DP3370S_ExtendViewModel, or the cast throws.
      var  isMulti = global::ChipCommon.ConstValue.NowSelectChipCommon.ChipPlugin.VsFreqVersion == Common.Public.Enums.FreVerionEnum.VS2P;
      if (ListTransfer != null&& isMulti )
      {
        for (int i = 0; i < ListTransfer.Count; i++)
        {
          UserControl userControl = ListTransfer[i].UC_Resister;
          UC_DP3370S_ExtendViewModel viewModel = (UC_DP3370S_ExtendViewModel)userControl.DataContext;
          viewModel.RCurrentGain = RCurrentGain;
          viewModel.GCurrentGain = GCurrentGain;
          viewModel.BCurrentGain = BCurrentGain;
        }
      }

    }

    private static string UpdateGainRG(ushort IRFE, byte Lagin)
    {
      ushort hex6 = UShortOperation.GetBitsValue(IRFE, 6, 6);
      ushort ibitsRed = UShortOperation.GetBitsValue(IRFE, 5, 0);

      // Example: IRFE 0x45 gives bit 6 = 1 and bits 5..0 = 5, so (61 + 5 + 36) = 102; with Lagin 1
      // the factor is 1 and 102 / 160 gives "0.64". Lagin 0 gives a factor of 0.2. "F2" uses the
      // current culture's decimal separator.
      return ((61 * hex6 + ibitsRed + 36) * ((Lagin - 1) * 0.8F + 1) / 160).ToString("F2");
    }
    
    /// <summary>
    /// Null or empty lists are ignored. Otherwise the list must hold at least 22 entries, because
    /// this method and UpdateGammaSmooth read up to registers[21].
    /// </summary>
    public void SetAllRegisterToNormalMode(List<global::ChipCommon.Model.Register> registers)
    {
      if (registers == null || registers.Count <= 0)
      {
        return;
      }

      RegisterList = registers;

      // Bit 7 of register 7's R value selects the external resistor option. The matching item is
      // found by Key and becomes null when no item has that key.
      IsExternalResistor = (int)UIntOperation.GetBitsValue(registers[7].R, 7, 7);
      IsExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(e => e.Key == IsExternalResistor);
      UpdateGammaSmooth(registers);

      foreach (var reg in registers)
      {
        SetUCPropertyValue(reg);
      }

      UpDataIsExternalResistor(registers);
    }
    
        public string BCurOutputRange
        {
            get
            {
                return _bCurOutputRange;
            }
            set
            {
                _bCurOutputRange = value;
                RaisePropertyChanged("BCurOutputRange");
            }
        }

        public ObservableCollection<KeyAndValue> CouplingModes
        {
            get { return _couplingModes; }
            set
            {
                _couplingModes = value;
                RaisePropertyChanged("CouplingModes");
            }
        }

        /// <summary>
        /// Only bits 1..0 of RegisterList[5] are read, and they are only compared with 0. At 0 the
        /// packed step count is one less than the quotient; otherwise it is the quotient itself.
        /// </summary>
        private int GAMMAOPT
        {
            get
            {
                return (int)UIntOperation.GetBitsValue(RegisterList[5].V, 1, 0);
            }
        }

        public string GCurOutputRange
        {
            get
            {
                return _gCurOutputRange;
            }
            set
            {
                _gCurOutputRange = value;
                RaisePropertyChanged("GCurOutputRange");
            }
        }

        public int MaxRegSetB { get => _maxRegSetB;
            set
            {
                _maxRegSetB = value;
                RaisePropertyChanged("MaxRegSetB");
            }
        }

        public int MaxRegSetG { get => _maxRegSetG;
            set
            {
                _maxRegSetG = value;
                RaisePropertyChanged("MaxRegSetG");
            }
        }

        public int MaxRegSetR { get => _maxRegSetR;
            set
            {
                _maxRegSetR = value;
                RaisePropertyChanged("MaxRegSetR");
            }
        }

        /// <summary>
        /// Display text only; setting it writes no register. It is refreshed from the grade setter.
        /// </summary>
        public string RCurOutputRange
        {
            get
            {
                return _rCurOutputRange;
            }
            set
            {
                _rCurOutputRange = value;
                RaisePropertyChanged("RCurOutputRange");
            }
        }

        /// <summary>
        /// Packs a jump level (regSet) and a low level (regSet1) into one byte for register 5. Bit
        /// 7 is a flag, bits 6..4 hold regSet % step, bit 3 is set once either level has reached
        /// step, and bits 2..0 hold the step count. With K_ADD 0 the flag is clear only when both
        /// levels are multiples of step; otherwise it follows regSet alone.
        /// </summary>
        private byte SetGammaSmoothingRegValue(byte regSet, byte regSet1, int step)
        {
            byte register = 0x00;
            bool dd = regSet % step == 0 && regSet1 % step == 0;
            bool cc = regSet % step == 0;
            bool ee = regSet >= step || regSet1 >= step;
            byte aa1 = K_ADD == 0 ? (byte)(dd ? 0 : 1) : (byte)(cc ? 0 : 1);
            register = (byte)(aa1 << 7);
            register = (byte)(register | ((ee ? 1 : 0) << 3));
            // Shift binds tighter than |, so the remainder is moved to bits 6..4 before it is
            // merged. Because step is 4 or 8, the remainder fits in three bits.
            register = (byte)(register | (regSet % step) << 4);
            // The step count is regSet / step, less one when GAMMAOPT is 0, and 0 below one step.
            // Example: step 8, regSet 19, regSet1 16, K_ADD 0, GAMMAOPT 0 gives 0x80 | 0x08 | 0x30
            // | 0x01 = 0xB9.
            register = (byte)(register | (regSet >= step ? (GAMMAOPT == 0 ? regSet / step - 1 : regSet / step) : 0));
            return register;
        }

        /// <summary>
        /// Packs the low level alone for register 19. Bits 7..5 hold the remainder and bits 4..2
        /// the step count. Bit 1 is set when the remainder is non-zero, and bit 0 once regSet1 has
        /// reached step. Example: step 8, regSet1 19, GAMMAOPT 0 gives 0x60 | 0x04 | 0x02 | 0x01 =
        /// 0x67.
        /// </summary>
        private byte SetGammaSmoothingRegValueLow(byte regSet1, int step)
        {
            byte register = 0x00;
            register = (byte)(register | ((regSet1 % step == 0 ? 0 : 1) << 1));
            register = (byte)(register | (regSet1 < step ? 0 : 1));
            register = (byte)(register | (regSet1 % step) << 5);
            // At GAMMAOPT 0 with regSet1 below one step this count goes below zero. It is only
            // merged in when regSet1 has reached step.
            byte _gammaopt = (byte)(GAMMAOPT == 0 ? regSet1 / step - 1 : regSet1 / step);
            register = (byte)(register | (regSet1 >= step ? _gammaopt << 2 : 0));
            return register;
        }

        /// <summary>
        /// Splits a 0..3 value: bit 1 goes to bit 0 of register 14 and bit 0 goes to bit 3 of
        /// register 10. For example, 2 sends 1 and 0. Register 10 also holds the open speed bit 2
        /// and the black-screen field 5..4, but the bit ranges do not overlap.
        /// </summary>
        private void UpdateChannelOpenSpeedEnhancedRegister(RGBType rgbType, int regSet)
        {
            byte b = (byte)((regSet / 2) & 0x1);//右移1位的第一位
            byte c = (byte)(regSet & 0x1);//右移0位的第一位

            List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();
            list.Add(new UCPropertyNotifyModel() { Index = 14, RGBType = rgbType, StartBitIndex = 0, EndBitIndex = 0, Value = b });
            list.Add(new UCPropertyNotifyModel() { Index = 10, RGBType = rgbType, StartBitIndex = 3, EndBitIndex = 3, Value = c });

            this.UCPropertyNotify?.Invoke(list);
        }

        /// <summary>
        /// Splits a 0..7 speed over two registers. Bit 2 goes to bit 2 of register 10 and bits 1..0
        /// go to bits 6..5 of register 7. For example, speed 6 sends 1 and 2. Bits above bit 2 are
        /// masked away. Both fields go out in a single notification.
        /// </summary>
        private void UpdateChannelOpenSpeedRegister(RGBType rgbType, int regSet)
        {
            byte b = (byte)((regSet / 4) & 0x1);//右移２位的第一位
            byte c = (byte)(regSet & 0x3);//右移0位的低两位

            List<UCPropertyNotifyModel> list = new List<UCPropertyNotifyModel>();
            list.Add(new UCPropertyNotifyModel() { Index = 10, RGBType = rgbType, StartBitIndex = 2, EndBitIndex = 2, Value = b });
            list.Add(new UCPropertyNotifyModel() { Index = 7, RGBType = rgbType, StartBitIndex = 6, EndBitIndex = 5, Value = c });

            // Nothing is sent when no listener is attached, but the backing field has already
            // changed by then.
            this.UCPropertyNotify?.Invoke(list);
        }

        private void UpdateColorTemperatureAdjustmentVisibility()
        {
            // The panel is hidden only when KColor is 0. Any other value shows it.
            ColorTemperatureAdjustmentVisibility = this.KColor == 0 ? Visibility.Collapsed : Visibility.Visible;
        }

    /// <summary>
    /// 更新寄存器平滑的实际值
    /// </summary>
    /// <param name="registers"></param>
    public void UpdateGammaSmooth(List<global::ChipCommon.Model.Register> registers)
    {
      if (null == registers || registers.Count <= 0)
      {
        return;
      }

      Reg0x17R = (int)UIntOperation.GetBitsValue(registers[21].R, 3, 3);
      Reg0x17G = (int)UIntOperation.GetBitsValue(registers[21].G, 3, 3);
      Reg0x17B = (int)UIntOperation.GetBitsValue(registers[21].B, 3, 3);


      _rGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[0].V, 15, 7);
      _gGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[1].V, 15, 7);
      _bGammaSmoothingLevelToGrayLevelJumpingOptimization = (byte)UIntOperation.GetBitsValue(registers[4].V, 15, 7);

      // The backing fields are assigned and notified directly, so none of the public setters run
      // while loading from registers.
      RaisePropertyChanged("RGammaSmoothingLevelToGrayLevelJumpingOptimization");
      RaisePropertyChanged("GGammaSmoothingLevelToGrayLevelJumpingOptimization");
      RaisePropertyChanged("BGammaSmoothingLevelToGrayLevelJumpingOptimization");

      // Any nonzero bit in the low byte of register 5 counts as enabled for that colour.
      GammaSmoothEnableR = UIntOperation.GetBitsValue(registers[5].R, 7, 0) != 0U ? true : false;
      GammaSmoothEnableG = UIntOperation.GetBitsValue(registers[5].G, 7, 0) != 0U ? true : false;
      GammaSmoothEnableB = UIntOperation.GetBitsValue(registers[5].B, 7, 0) != 0U ? true : false;

      _rGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].R, 7, 0), STEPR);
      _gGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].G, 7, 0), STEPG);
      _bGammaSmoothingLevelLow = GetGammaSmoothingLow((byte)UIntOperation.GetBitsValue(registers[19].B, 7, 0), STEPB);

      RaisePropertyChanged("RGammaSmoothingLevelLow");
      RaisePropertyChanged("GGammaSmoothingLevelLow");
      RaisePropertyChanged("BGammaSmoothingLevelLow");
    }

        private void UpdateShadowEliminationMomentRegister(RGBType rgbType, int regSet)
        {
            if (regSet < 0 || regSet > K_MAXDISSHD)
            {
                throw new ArgumentOutOfRangeException("regSet", string.Format("Value must be between 0 and {0}.", K_MAXDISSHD));
            }

            // Splits the value into a 2-bit high part and a 4-bit low part. For example, 37 gives
            // a high part of 2 and a low part of 5. The high part goes into bits 7..6 of register
            // 0x15 and the low part into bits 7..4 of register 0x03. The time setting uses the
            // other bits of the same two registers.
            byte regHigh = (byte)(((regSet / 16)) & 0x3);
            byte regLow = (byte)(((regSet % 16)) & 0xF);
            List<UCPropertyNotifyModel> updateRegisters = new List<UCPropertyNotifyModel>
            {
                new UCPropertyNotifyModel
                {
                    Index = 0x15,
                    RGBType = rgbType,
                    StartBitIndex = 7,
                    EndBitIndex = 6,
                    Value = regHigh
                },
                new UCPropertyNotifyModel
                {
                    Index = 0x03,
                    RGBType = rgbType,
                    StartBitIndex = 7,
                    EndBitIndex = 4,
                    Value = regLow
                }
            };
            // With no subscriber, nothing reaches the chip registers, and the value is kept only
            // in the field.
            if (UCPropertyNotify != null)
                UCPropertyNotify(updateRegisters);
        }

        private void UpdateShadowEliminationTimeRegister(RGBType rgbType, int regSet)
        {
            if (regSet < 0 || regSet > K_MAXDISSHD)
            {
                throw new ArgumentOutOfRangeException("regSet", string.Format("Value must be between 0 and {0}.", K_MAXDISSHD));
            }

            // Same 2+4 bit split as the moment setting, but this uses bits 5..4 of register 0x15
            // and bits 3..0 of register 0x03, so the two settings can share both registers.
            byte regHigh = (byte)(((regSet / 16)) & 0x3);
            byte regLow = (byte)(((regSet % 16)) & 0xF);
            List<UCPropertyNotifyModel> updateRegisters = new List<UCPropertyNotifyModel>
            {
                new UCPropertyNotifyModel
                {
                    Index = 0x15, // 21
                    RGBType = rgbType,
                    StartBitIndex = 5,
                    EndBitIndex = 4,
                    Value = regHigh
                },
                new UCPropertyNotifyModel
                {
                    Index = 0x03,
                    RGBType = rgbType,
                    StartBitIndex = 3,
                    EndBitIndex = 0,
                    Value = regLow
                }
            };

            if (UCPropertyNotify != null)
                UCPropertyNotify(updateRegisters);
        }
    
        public Visibility ColorTemperatureAdjustmentVisibility
        {
            get
            {
                return _colorTemperatureAdjustmentVisibility;
            }
            set
            {
                // An unchanged value raises no event.
                if (_colorTemperatureAdjustmentVisibility == value)
                    return;

                _colorTemperatureAdjustmentVisibility = value;
                this.RaisePropertyChanged("ColorTemperatureAdjustmentVisibility");
            }
        }

        /// <summary>
        /// Refresh from the receiving card (IUCPropertyNotify). As in the DP view model
        /// (UC_DP_ExtendViewModel), the page's values already follow the registers, so nothing is
        /// reread.
        /// </summary>
        public void UpdateDataFromRecvcard()
        {
        }
    }
}
