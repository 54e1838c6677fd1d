/*
 * Maps per-channel display settings to bit fields of chip registers, as one part of a partial view
 * model. Most setters skip unchanged values, store the new value, and push it to a register bit
 * range for the R, G or B bank, either through UpdateAdvanceUIValue or by raising UCPropertyNotify
 * with a list of UCPropertyNotifyModel entries, and then raise PropertyChanged. Resistance values
 * are split into decimal digits across pairs of virtual registers and read back the same way. Each
 * resistance change also recomputes an output-current string and, while the external resistor is
 * enabled, writes values from CallDllToReg into registers 0x06 and 0x0D. K_IR, IsExternalResistor
 * and K_PRECHA drive the flags the view uses for visibility.
 */
using ChipCommon.Interfaces;
using GalaSoft.MvvmLight;
using LangStrResource;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ChipCommon.Model;
using Common.Log;
using Nova.DMLayer.Object.ViewModel;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Helper;
using Nova.SampleFrameWork.UI.Wpf;
using Nova.SampleFrameWork.Utilities;
using Register = ChipCommon.Model.Register;

namespace Nova.PDLayer.Plugins.ChipCommon.MVVM
{
    public partial class UC_DP_ExtendViewModel : ViewModelBase, IUCPropertyNotify, IChipCurrentGain
    {
        #region Property

        /// <summary>
        /// Because of the equality check, setting the current value again sends no register update
        /// and raises no PropertyChanged. A new value is validated and split by
        /// UpdateShadowEliminationTimeRegister for bank G.
        /// </summary>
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

        /// <summary>
        /// Follows the same sequence as GShadowEliminationTime, but for bank B: validate and split,
        /// store, then notify.
        /// </summary>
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

        /// <summary>
        /// Uses the same range check and split as UpdateShadowEliminationTimeRegister, but writes
        /// the upper fields. The high two bits go to bits 7..6 of register 0x15 and the low four
        /// bits to bits 7..4 of register 0x03, so the moment and time values share both registers
        /// without overlapping.
        /// </summary>
        private void UpdateShadowEliminationMomentRegister(RGBType rgbType, int regSet)
        {
            if (regSet < 0 || regSet > K_MAXDISSHD)
            {
                throw new ArgumentOutOfRangeException("regSet", string.Format("Value must be between 0 and {0}.", K_MAXDISSHD));
            }

            // regSet / 16 gives the part above the low nibble, and the mask keeps two bits of it
            // to fit a two-bit field. For example, 37 gives a high part of 2 and a low part of 5.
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
            // The range check has already run, so an out-of-range value throws even when nothing
            // is subscribed. With no subscriber, nothing is sent.
            if (UCPropertyNotify != null)
                UCPropertyNotify(updateRegisters);
        }

        /// <summary>
        /// Splits regSet into a two-bit high part and a four-bit low part. For example, regSet 37
        /// gives 37 / 16 = 2, written to bits 5..4 of register 0x15, and 37 % 16 = 5, written to
        /// bits 3..0 of register 0x03. StartBitIndex names the upper bit and EndBitIndex the lower
        /// one, as in every update list in this class.
        /// </summary>
        private void UpdateShadowEliminationTimeRegister(RGBType rgbType, int regSet)
        {
            // Both bounds are inclusive, so 0 and K_MAXDISSHD are accepted and negative values
            // throw.
            if (regSet < 0 || regSet > K_MAXDISSHD)
            {
                throw new ArgumentOutOfRangeException("regSet", string.Format("Value must be between 0 and {0}.", K_MAXDISSHD));
            }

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

        /// <summary>
        /// There is no equality check, so assigning the same collection instance raises
        /// PropertyChanged again.
        /// </summary>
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
        /// This auto-property raises no PropertyChanged, so bindings are not told when the
        /// collection is replaced. Only changes inside the ObservableCollection are signalled.
        /// </summary>
        public ObservableCollection<KeyValuePair<int, string>> CouplingEnhanceModes { get; set; }

        /// <summary>
        /// Stored as bit 3 of register 0x8 in bank R: true sends 1 and false sends 0. The field
        /// changes before UpdateAdvanceUIValue runs.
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

        /// <summary>
        /// Same bit 3 of register 0x8, for bank G.
        /// </summary>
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
        /// Same bit 3 of register 0x8, for bank B.
        /// </summary>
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

        /// <summary>
        /// Occupies bits 7..6 of register 0x8. The same register also holds the optimization enable
        /// at bit 3 and low-gray enhancement at bit 0. The int is passed to UpdateAdvanceUIValue as
        /// is.
        /// </summary>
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

        /// <summary>
        /// Unlike the setters around it, this one has no equality check. Every assignment, even of
        /// the same value, resends bits 7..6 of register 0xB and raises PropertyChanged.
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

        /// <summary>
        /// Same as CouplingModeR for bank G: no equality check, so every assignment resends bits
        /// 7..6 of register 0xB.
        /// </summary>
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
        /// Same as CouplingModeR for bank B, with no equality check.
        /// </summary>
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

        /// <summary>
        /// Uses bits 4..0 of register 0xB. Together with the enable at bit 5 and the coupling mode
        /// at bits 7..6, these fields fill register 0xB.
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

        /// <summary>
        /// Bit 5 of register 0xB for bank R, sitting between the grade field and the mode field.
        /// </summary>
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

        /// <summary>
        /// Uses the five-bit field 7..3 of register 0x4.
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

        /// <summary>
        /// The value goes to bits 4..0 of register 0x7, while its enable flag lives in a different
        /// register, bit 7 of 0xF. Optimization 2 instead keeps its value and enable together in
        /// register 0xC.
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

        /// <summary>
        /// Bit 7 of register 0xF for bank R; true sends 1 and false sends 0.
        /// </summary>
        public bool CoupledOptimization1EnableR
        {
            get { return _coupledOptimization1EnableR; }
            set
            {
                if (value == _coupledOptimization1EnableR) return;
                _coupledOptimization1EnableR = value;
                UpdateAdvanceUIValue(0xF, RGBType.R, 7, 7, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization1EnableR");
            }
        }

        public bool CoupledOptimization1EnableG
        {
            get { return _coupledOptimization1EnableG; }
            set
            {
                if (value == _coupledOptimization1EnableG) return;
                _coupledOptimization1EnableG = value;
                UpdateAdvanceUIValue(0xF, RGBType.G, 7, 7, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization1EnableG");
            }
        }

        public bool CoupledOptimization1EnableB
        {
            get { return _coupledOptimization1EnableB; }
            set
            {
                if (value == _coupledOptimization1EnableB) return;
                _coupledOptimization1EnableB = value;
                UpdateAdvanceUIValue(0xF, RGBType.B, 7, 7, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization1EnableB");
            }
        }

        /// <summary>
        /// Uses bits 4..0 of register 0xC, the same register as its enable flag at bit 5.
        /// </summary>
        public int CoupledOptimization2R
        {
            get { return _coupledOptimization2R; }
            set
            {
                if (value == _coupledOptimization2R) return;
                _coupledOptimization2R = value;
                UpdateAdvanceUIValue(0xC, RGBType.R, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization2R");
            }
        }

        public int CoupledOptimization2G
        {
            get { return _coupledOptimization2G; }
            set
            {
                if (value == _coupledOptimization2G) return;
                _coupledOptimization2G = value;
                UpdateAdvanceUIValue(0xC, RGBType.G, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization2G");
            }
        }

        public int CoupledOptimization2B
        {
            get { return _coupledOptimization2B; }
            set
            {
                if (value == _coupledOptimization2B) return;
                _coupledOptimization2B = value;
                UpdateAdvanceUIValue(0xC, RGBType.B, 4, 0, value);
                RaisePropertyChanged("CoupledOptimization2B");
            }
        }

        /// <summary>
        /// The property name is spelled with "Enabled", and that name is what is raised, so
        /// bindings must use it. The bit sent is bit 5 of register 0xC.
        /// </summary>
        public bool CoupledOptimization2EnabledR
        {
            get { return _coupledOptimization2EnableR; }
            set
            {
                if (value == _coupledOptimization2EnableR) return;
                _coupledOptimization2EnableR = value;
                UpdateAdvanceUIValue(0xC, RGBType.R, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization2EnabledR");
            }
        }

        public bool CoupledOptimization2EnabledG
        {
            get { return _coupledOptimization2EnableG; }
            set
            {
                if (value == _coupledOptimization2EnableG) return;
                _coupledOptimization2EnableG = value;
                UpdateAdvanceUIValue(0xC, RGBType.G, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization2EnabledG");
            }
        }

        public bool CoupledOptimization2EnabledB
        {
            get { return _coupledOptimization2EnableB; }
            set
            {
                if (value == _coupledOptimization2EnableB) return;
                _coupledOptimization2EnableB = value;
                UpdateAdvanceUIValue(0xC, RGBType.B, 5, 5, value ? 1 : 0);
                RaisePropertyChanged("CoupledOptimization2EnabledB");
            }
        }

        /// <summary>
        /// Each change recalculates CoupledOptimization2Visibility, which is true only when
        /// K_PRECHA is 1. For example, 0 or 2 gives false.
        /// </summary>
        public int K_PRECHA
        {
            get { return _K_PRECHA; }
            set
            {
                if (value == _K_PRECHA) return;
                _K_PRECHA = value;
                UpdateCoupledOptimization2Visibility();
                RaisePropertyChanged("K_PRECHA");
            }
        }

        public bool CoupledOptimization2Visibility
        {
            get { return _coupledOptimization2Visibility; }
            set
            {
                if (value == _coupledOptimization2Visibility) return;
                _coupledOptimization2Visibility = value;
                RaisePropertyChanged("CoupledOptimization2Visibility");
            }
        }

        /// <summary>
        /// The setter already raises PropertyChanged when the flag changes. This extra raise also
        /// fires when the flag stays the same, so the view re-reads it after every K_PRECHA change.
        /// </summary>
        private void UpdateCoupledOptimization2Visibility()
        {
            CoupledOptimization2Visibility = K_PRECHA == 1;
            RaisePropertyChanged("CoupledOptimization2Visibility");
        }

        /// <summary>
        /// The setter calls UpdateUIVisibility, which can assign this property again. The equality
        /// check at the top ends that loop.
        /// </summary>
        public bool IsExternalResistorEnable
        {
            get { return _isExternalResistorEnable; }
            set
            {
                if (value == _isExternalResistorEnable) return;
                _isExternalResistorEnable = value;
                UpdateUIVisibility();
                RaisePropertyChanged("IsExternalResistorEnable");
            }
        }

        /// <summary>
        /// Sends the value to bit 7 of register 0x07 with RGBType.All, which is one update shared
        /// by all banks. After that it derives IsExternalResistorEnable (true only for 1), runs
        /// UpdateCurrentGain, and finally raises PropertyChanged.
        /// </summary>
        public int IsExternalResistor
        {
            get { return _isExternalResistor; }
            set
            {
                if (value == _isExternalResistor) return;
                _isExternalResistor = value;
                List<UCPropertyNotifyModel> updateRegList = new List<UCPropertyNotifyModel>
                {
                    new UCPropertyNotifyModel
                    {
                        Index = 0x07,
                        RGBType = RGBType.All,
                        StartBitIndex = 7,
                        EndBitIndex = 7,
                        Value = value
                    }
                };

                if (UCPropertyNotify != null)
                    UCPropertyNotify(updateRegList);
                // This assignment runs UpdateUIVisibility. When K_IR is 1, that method assigns the
                // same result again, so the equality check stops it.
                IsExternalResistorEnable = value == 1;
                UpdateCurrentGain();
                RaisePropertyChanged("IsExternalResistor");
            }
        }

        public ObservableCollection<KeyAndValue> IsExternalResistor_ItemSource
        {
            get { return _isExternalResistor_ItemSource; }
            set
            {
                _isExternalResistor_ItemSource = value;
                RaisePropertyChanged("IsExternalResistor_ItemSource");
            }
        }

        /// <summary>
        /// A null selection is ignored. The stored item is the instance found in
        /// IsExternalResistor_ItemSource by Key, not the object passed in. If no key matches, the
        /// field becomes null while IsExternalResistor still takes value.Key. The item source must
        /// be assigned before the first non-null selection, because FirstOrDefault is called on it.
        /// </summary>
        public KeyAndValue IsExternalResistorItem
        {
            get
            {
                return _isExternalResistorItem;
            }
            set
            {
                if (value == null)
                    return;
                _isExternalResistorItem = IsExternalResistor_ItemSource.FirstOrDefault(x => value.Key == x.Key);
                IsExternalResistor = value.Key;

                RaisePropertyChanged("IsExternalResistorItem");
            }
        }

        /// <summary>
        /// Uses exact float equality. A new value is first encoded into virtual registers 0x11 and
        /// 0x12, then PropertyChanged is raised, then SaveResistanceRed recomputes the output
        /// current from the value just stored.
        /// </summary>
        public float RResistance
        {
            get { return _rResistance; }
            set
            {
                if (_rResistance == value) return;
                _rResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.Virtual, 0x11, 0x12, value);
                RaisePropertyChanged("RResistance");
                SaveResistanceRed();
            }
        }

        /// <summary>
        /// Same flow as RResistance, using virtual registers 0x13 and 0x14 and SaveResistanceGreen.
        /// </summary>
        public float GResistance
        {
            get { return _gResistance; }
            set
            {
                if (_gResistance == value) return;
                _gResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.Virtual, 0x13, 0x14, value);
                RaisePropertyChanged("GResistance");
                SaveResistanceGreen();
            }
        }

        /// <summary>
        /// Same flow as RResistance, using virtual registers 0x15 and 0x16 and SaveResistanceBlue.
        /// </summary>
        public float BResistance
        {
            get { return _bResistance; }
            set
            {
                if (_bResistance == value) return;
                _bResistance = value;
                UpdateResistanceVirtualRegisters(RGBType.Virtual, 0x15, 0x16, value);
                RaisePropertyChanged("BResistance");
                SaveResistanceBlue();
            }
        }

        /// <summary>
        /// Holds the display text written by SaveResistanceRed, such as "5.72mA". There is no
        /// equality check.
        /// </summary>
        public string RCurOutput
        {
            get { return _rCurOutput; }
            set
            {
                _rCurOutput = value;
                RaisePropertyChanged("RCurOutput");
            }
        }

        public string GCurOutput
        {
            get { return _gCurOutput; }
            set
            {
                _gCurOutput = value;
                RaisePropertyChanged("GCurOutput");
            }
        }

        public string BCurOutput
        {
            get { return _bCurOutput; }
            set
            {
                _bCurOutput = value;
                RaisePropertyChanged("BCurOutput");
            }
        }

        public bool IsExternalResistorSupported
        {
            get { return _isExternalResistorSupported; }
            set
            {
                if (_isExternalResistorSupported == value) return;
                _isExternalResistorSupported = value;
                UpdateUIVisibility();
                RaisePropertyChanged("IsExternalResistorSupported");
            }
        }

        /// <summary>
        /// A value of 1 marks the external resistor as supported, and any other value marks it
        /// unsupported. Through the IsExternalResistorSupported setter, a change here also runs
        /// UpdateUIVisibility.
        /// </summary>
        public int K_IR
        {
            get { return _k_ir; }
            set
            {
                if (_k_ir == value) return;
                _k_ir = value;
                IsExternalResistorSupported = value == 1;
                RaisePropertyChanged("K_IR");
            }
        }

        /// <summary>
        /// Only a K_IR of 1 counts as supported here, as in the K_IR setter. While it is 1,
        /// IsExternalResistorEnable is forced back to IsExternalResistor == 1. Because the property
        /// setters call this method and this method sets them again, only their equality checks
        /// end the re-entry. With any other K_IR, IsExternalResistorEnable keeps its value.
        /// </summary>
        private void UpdateUIVisibility()
        {
            if (K_IR != 1)
            {
                IsExternalResistorSupported = false;
            }
            else
            {
                IsExternalResistorSupported = true;
                IsExternalResistorEnable = IsExternalResistor == 1;
            }
            RaisePropertyChanged("IsExternalResistorSupported");
            RaisePropertyChanged("IsExternalResistorEnable");
        }

        /// <summary>
        /// Encodes a resistance as decimal digits across two 16-bit virtual registers. reg1 holds
        /// the integer part in its low byte and the tenths in its high byte; reg2 holds the
        /// hundredths in its low byte and the thousandths in its high byte. Nothing is sent while
        /// RegisterList is null or empty.
        /// </summary>
        private void UpdateResistanceVirtualRegisters(RGBType rgbType, int reg1, int reg2, float resistancevalue)
        {
            if (null == RegisterList || RegisterList.Count <= 0)
                return;
            // For example, 3.25 gives Fzz 3 and Fxyz 250, which splits into Fxy 2, Fyz 5 and Fx 0.
            // The int casts truncate, so digits past the thousandths are dropped.
            int Fzz = (int)resistancevalue;
            int Fxyz = (int)(resistancevalue * 1000) % 1000;
            int Fxy = Fxyz / 100;
            int Fyz = (Fxyz / 10) % 10;
            int Fx = Fxyz % 10;
            var resistanceValues = new List<UCPropertyNotifyModel>();
            resistanceValues.Add(new UCPropertyNotifyModel
            {
                Index = reg1,
                RGBType = rgbType,
                StartBitIndex = 7,
                EndBitIndex = 0,
                Value = Fzz
            });
            resistanceValues.Add(new UCPropertyNotifyModel
            {
                Index = reg1,
                RGBType = rgbType,
                StartBitIndex = 15,
                EndBitIndex = 8,
                Value = Fxy
            });
            resistanceValues.Add(new UCPropertyNotifyModel
            {
                Index = reg2,
                RGBType = rgbType,
                StartBitIndex = 7,
                EndBitIndex = 0,
                Value = Fyz
            });
            resistanceValues.Add(new UCPropertyNotifyModel
            {
                Index = reg2,
                RGBType = rgbType,
                StartBitIndex = 15,
                EndBitIndex = 8,
                Value = Fx
            });

            if (UCPropertyNotify != null)
                UCPropertyNotify(resistanceValues);
        }

        /// <summary>
        /// Reverses the encoding by reading the V bank of RegisterList. For example, 3, 2, 5 and 0
        /// give 3 + 0.2 + 0.05 + 0 = 3.25 as a float. It returns 0 when the list is null or empty,
        /// and both indices must exist in the list.
        /// </summary>
        private float ReadResistanceFromVirtualRegisters(int reg1, int reg2)
        {
            if (null == RegisterList || RegisterList.Count <= 0)
                return 0;
            int Fzz = (int)RegisterList[reg1].V.GetBitsValue(7, 0);
            int Fxy = (int)RegisterList[reg1].V.GetBitsValue(15, 8);
            int Fyz = (int)RegisterList[reg2].V.GetBitsValue(7, 0);
            int Fx = (int)RegisterList[reg2].V.GetBitsValue(15, 8);
            var resistancevalue = Fzz + Fxy * 0.1f + Fyz * 0.01f + Fx * 0.001f;
            return resistancevalue;
        }

        /// <summary>
        /// Computes the red output current as 18.6 / RResistance * RResistorGain * 0.01. For
        /// example, resistance 3.25 with gain 100 gives about 5.723, shown as "5.72mA". The
        /// division is done in double, so a zero resistance gives infinity rather than an
        /// exception.
        /// </summary>
        private void SaveResistanceRed()
        {
            if (null == RegisterList || RegisterList.Count <= 0)
                return;

            // Bits 7..5 of register 0x9 in bank R supply the current-gain level that is passed to
            // CallDllToReg.
            byte currentGainRed = (byte)RegisterList[0x9].R.GetBitsValue(7, 5);
            // Both start at 0 and keep that value unless CallDllToReg assigns them, which the body
            // in this class does not do.
            int reg08 = 0, reg0f = 0;
            double redcacl = 18.6 / RResistance * RResistorGain * 0.01;
            RCurOutput = redcacl.ToString("f2") + "mA";
            CallDllToReg(ref reg08, ref reg0f, redcacl, currentGainRed);
            // The results are written straight into RegisterList, not sent through
            // UCPropertyNotify. The display string above is updated even when this branch is
            // skipped.
            if (IsExternalResistorEnable)
            {
                RegisterList[0x06].R = RegisterList[0x06].R.SetBitsValue(7, 0, (byte)reg08);
                RegisterList[0x0D].R = RegisterList[0x0D].R.SetBitsValue(6, 0, (byte)reg0f);
            }
        }

        /// <summary>
        /// Same steps as SaveResistanceRed, using GResistance, GResistorGain and bank G of
        /// registers 0x9, 0x06 and 0x0D.
        /// </summary>
        private void SaveResistanceGreen()
        {
            if (null == RegisterList || RegisterList.Count <= 0)
                return;

            byte currentGainGreen = (byte)RegisterList[0x9].G.GetBitsValue(7, 5);
            int reg08 = 0, reg0f = 0;

            var greencacl = 18.6 / GResistance * GResistorGain * 0.01;
            GCurOutput = greencacl.ToString("f2") + "mA";
            CallDllToReg(ref reg08, ref reg0f, greencacl, currentGainGreen);
            if (IsExternalResistorEnable)
            {
                RegisterList[0x06].G = RegisterList[0x06].G.SetBitsValue(7, 0, (byte)reg08);
                RegisterList[0x0D].G = RegisterList[0x0D].G.SetBitsValue(6, 0, (byte)reg0f);
            }
        }

        /// <summary>
        /// Same steps as SaveResistanceRed, using BResistance, BResistorGain and bank B.
        /// </summary>
        private void SaveResistanceBlue()
        {
            if (null == RegisterList || RegisterList.Count <= 0)
                return;

            byte currentGainBlue = (byte)RegisterList[0x9].B.GetBitsValue(7, 5);
            int reg08 = 0, reg0f = 0;
            var bluecacl = 18.6 / BResistance * BResistorGain * 0.01;
            BCurOutput = bluecacl.ToString("f2") + "mA";
            CallDllToReg(ref reg08, ref reg0f, bluecacl, currentGainBlue);
            if (IsExternalResistorEnable)
            {
                RegisterList[0x06].B = RegisterList[0x06].B.SetBitsValue(7, 0, (byte)reg08);
                RegisterList[0x0D].B = RegisterList[0x0D].B.SetBitsValue(6, 0, (byte)reg0f);
            }
        }

        /// <summary>
        /// A virtual hook whose ref arguments return the values for registers 0x06 and 0x0D. Its
        /// body here is empty, so callers keep their initial zeros unless a derived class overrides
        /// it.
        /// </summary>
        public virtual void CallDllToReg(ref int reg08, ref int reg0f, double gaincacl, byte inflectPointLevel)
        {

        }

        /// <summary>
        /// Refreshes values from a register list. The current gains are decoded from register 0x6
        /// only when IsExternalResistor is 0. Resistances are read from RegisterList, not from the
        /// parameter, while the resistor gains come from the V bank of registers 0x7, 0x8 and 0x9
        /// of the parameter. Resistances are assigned first, so any save they trigger uses the
        /// gains held before this call.
        /// </summary>
        private void UpDataIsExternalResistor(List<Register> registers)
        {
            if (IsExternalResistor == 0)//Internal
            {
                // For example, a register code of 107 decodes to 107 - 57 = 50.
                RCurrentGain = RegValueToUICurrentValue((ushort)registers[0x6].R.GetBitsValue(7, 0));
                GCurrentGain = RegValueToUICurrentValue((ushort)registers[0x6].G.GetBitsValue(7, 0));
                BCurrentGain = RegValueToUICurrentValue((ushort)registers[0x6].B.GetBitsValue(7, 0));
            }
            RResistance = ReadResistanceFromVirtualRegisters(0x11, 0x12);
            GResistance = ReadResistanceFromVirtualRegisters(0x13, 0x14);
            BResistance = ReadResistanceFromVirtualRegisters(0x15, 0x16);

            // The byte cast keeps the eight bits read from field 7..0.
            RResistorGain = (byte)registers[0x7].V.GetBitsValue(7, 0);
            GResistorGain = (byte)registers[0x8].V.GetBitsValue(7, 0);
            BResistorGain = (byte)registers[0x9].V.GetBitsValue(7, 0);
        }

        /// <summary>
        /// Maps a UI current into four register bands. UI values 0..38 become 25..63, 39..70 become
        /// 96..127, 71..91 become 171..191, and anything above 91 becomes 240 and up. For example,
        /// 50 becomes 107 and 80 becomes 180.
        /// </summary>
        private static ushort UICurrentValueToRegValue(ushort current)
        {
            if (current <= 38)
            {
                return (ushort)(current + 25);
            }
            else if (current <= 70)
            {
                return (ushort)(current + 57);
            }
            else if (current <= 91)
            {
                return (ushort)(current + 100);
            }
            else
            {
                return (ushort)(current + 148);
            }
        }

        /// <summary>
        /// Decodes by bands of 64 codes. Codes up to 63 subtract 25, 64..127 subtract 57, 128..191
        /// subtract 100, and higher codes subtract 148. Codes produced by the forward map
        /// round-trip, for example 180 becomes 80. Codes the forward map never produces still
        /// decode, for example 70 becomes 13, even though 13 encodes to 38.
        /// </summary>
        private static ushort RegValueToUICurrentValue(ushort current)
        {
            if (current <= 63)
            {
                // current - 25 is computed as an int, so Math.Max can clamp negative results. For
                // example, a code of 10 decodes to 0.
                return (ushort)Math.Max(current - 25, 0);
            }
            else if (current <= 127)
            {
                return (ushort)(current - 57);
            }
            else if (current <= 191)
            {
                return (ushort)(current - 100);
            }
            else
            {
                return (ushort)(current - 148);
            }
        }

        /// <summary>
        /// Rounds the result to three decimals. For example, arguments 100, 0, 0x20 and 1 give
        /// 18600 / (1 × 70 × 1) ≈ 265.714. Each level step adds 0.5 to the first factor of the
        /// denominator, and each step of currentGainTwo away from 0x20 changes the second factor by
        /// 0.4.
        /// </summary>
        private static float GetResistance(byte withourResistantGainOne, int constantCurrentOutputInflectPointLevel, byte currentGainTwo, byte gainNo)
        {
            return (float)Math.Round((18600d * withourResistantGainOne * 0.01f) / ((1 + 0.5 * constantCurrentOutputInflectPointLevel) * (70 + 0.4 * (currentGainTwo - 0x20)) * gainNo), 3);
        }

        #endregion Property

        /// <summary>
        /// Uses bit 0 of register 0x8 in bank R, which shares that register with the coupling
        /// optimization enable at bit 3 and the enhance mode at bits 7..6.
        /// </summary>
        public bool LowGrayDisplayEnhanceR
        {
            get { return _lowGrayDisplayEnhanceR; }
            set
            {
                if (value == _lowGrayDisplayEnhanceR) return;
                _lowGrayDisplayEnhanceR = value;
                UpdateAdvanceUIValue(0x8, RGBType.R, 0, 0, value ? 1 : 0);

                RaisePropertyChanged("LowGrayDisplayEnhanceR");
            }
        }

        /// <summary>
        /// Same bit 0 of register 0x8, for bank G.
        /// </summary>
        public bool LowGrayDisplayEnhanceG
        {
            get { return _lowGrayDisplayEnhanceG; }
            set
            {
                if (value == _lowGrayDisplayEnhanceG) return;
                _lowGrayDisplayEnhanceG = value;
                UpdateAdvanceUIValue(0x8, RGBType.G, 0, 0, value ? 1 : 0);
                RaisePropertyChanged("LowGrayDisplayEnhanceG");
            }
        }
    }
}
