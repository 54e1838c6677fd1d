/*
 * Keeps an ICND2069S chip's clock, ratio, part-count and frame-mode settings in step between
 * UI-bound properties, the `Registers` list and the receiver card's `ChipRegisterGroups` and
 * `CapabilityParam`. Property setters validate or snap the value, call a Save* method that writes
 * the same bits into both register copies, then usually call UpdateCapability to recompute the
 * derived clock, refresh rate, brightness efficiency and gray depth. The Update* methods run the
 * other way, reading register bits back into the properties. Init must run first: it stores the
 * registers and frequency model, builds the choice lists, loads the hardware state and computes
 * capability. CheckData then marks bound controls as in error for out-of-range results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Chip_ICND2069S_Pro.SupportFrequency2_1;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Model;
using Common.Controls;
using Common.Log;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.UI.Wpf.Controls;

using NovaNumberField = Common.Controls.NovaNumberField;

namespace Chip_ICND2069S_Pro.SupportFrequency
{
    /// <summary>
    /// Its setters write each change straight into the receiver card and the register list. Methods
    /// that read the card return early while `receiverCard` is null, so ClearReferences leaves the
    /// instance inert until Update supplies a card.
    /// </summary>
    [ChipChild("Chip_ICND2069S_Pro.ExtendProperties.UC_ICND2069S_Extend")]
    public class Chip_ICND2069S_Capability : Chip_CapabilityBase
    {
        /// <summary>
        /// Gclk ratio table used when 125 / DclkUnitCycle is below 8, meaning divisors of 16 or
        /// more. Each R equals P / (M * N); for example P 10, M 1, N 2 gives 5. Its 14 R values are
        /// the same as the first band of InitPMNList, because SavePMN finds P, M and N by matching
        /// the selected ratio against R.
        /// </summary>
        private readonly PMNRStruct[] PMNRStruct8Data =
        {
            new PMNRStruct {R = (float) 7/4, P = 7, M = 1, N = 4},
            new PMNRStruct {R = (float) 8/4, P = 8, M = 1, N = 4},
            new PMNRStruct {R = (float) 10/4, P = 10, M = 1, N = 4},
            new PMNRStruct {R = (float) 12/4, P = 12, M = 1, N = 4},
            new PMNRStruct {R = (float) 7/2, P = 7, M = 1, N = 2},
            new PMNRStruct {R = (float) 8/2, P = 8, M = 1, N = 2},
            new PMNRStruct {R = (float) 9/2, P = 9, M = 1, N = 2},
            new PMNRStruct {R = (float) 10/2, P = 10, M = 1, N = 2},
            new PMNRStruct {R = (float) 11/2, P = 11, M = 1, N = 2},
            new PMNRStruct {R = (float) 12/2, P = 12, M = 1, N = 2},
            new PMNRStruct {R = 7, P = 7, M = 1, N = 1},
            new PMNRStruct {R = 8, P = 8, M = 1, N = 1},
            new PMNRStruct {R = 9, P = 9, M = 1, N = 1},
            new PMNRStruct {R = 10, P = 10, M = 1, N = 1},
        };

        /// <summary>
        /// Table for 125 / DclkUnitCycle from 8 up to 16, which covers divisors 8 to 15. Every
        /// entry has M = 2, so R is P / (2 * N); for example P 10, N 2 gives 2.5. The 13 R values
        /// match the second band of InitPMNList.
        /// </summary>
        private readonly PMNRStruct[] PMNRStruct16Data =
        {
            new PMNRStruct {R = (float) 7/8, P = 7, M = 2, N = 4},
            new PMNRStruct {R = 1, P = 8, M = 2, N = 4},
            new PMNRStruct {R = (float) 10/8, P = 10, M = 2, N = 4},
            new PMNRStruct {R = (float) 12/8, P = 12, M = 2, N = 4},
            new PMNRStruct {R = (float) 7/4, P = 7, M = 2, N = 2},
            new PMNRStruct {R = 2, P = 8, M = 2, N = 2},
            new PMNRStruct {R = (float) 10/4, P = 10, M = 2, N = 2},
            new PMNRStruct {R = 3, P = 12, M = 2, N = 2},
            new PMNRStruct {R = (float) 7/2, P = 7, M = 2, N = 1},
            new PMNRStruct {R = 4, P = 8, M = 2, N = 1},
            new PMNRStruct {R = (float) 9/2, P = 9, M = 2, N = 1},
            new PMNRStruct {R = 5, P = 10, M = 2, N = 1},
            new PMNRStruct {R = (float) 11/2, P = 11, M = 2, N = 1},
        };

        /// <summary>
        /// Table for the highest DCLK band (125 / DclkUnitCycle of at least 16, divisors 7 and
        /// below). The eight R values, 0.5 to 2.5, are the same as the items array in InitPMNList's
        /// last branch.
        /// </summary>
        private readonly PMNRStruct[] PMNRStruct30Data =
        {
            new PMNRStruct {R = (float) 4/8, P = 4, M = 2, N = 4},
            new PMNRStruct {R = (float) 5/8, P = 5, M = 2, N = 4},
            new PMNRStruct {R = (float) 6/8, P = 6, M = 2, N = 4},
            new PMNRStruct {R = (float) 4/4, P = 4, M = 2, N = 2},
            new PMNRStruct {R = (float) 5/4, P = 5, M = 2, N = 2},
            new PMNRStruct {R = (float) 6/4, P = 6, M = 2, N = 2},
            new PMNRStruct {R = (float) 4/2, P = 4, M = 2, N = 1},
            new PMNRStruct {R = (float) 5/2, P = 5, M = 2, N = 1},
        };

        private int _refreshRate = 720;
        private int _grayDepth = 14;
        /// <summary>
        /// Choices for PartNumPerRef, filled with 1, 2, 4, 8 and 16 by InitPartNumPerRefItemSourse.
        /// These are the values GetPartNumBySubField maps to a part count.
        /// </summary>
        private ObservableCollection<int> _partNumPerRef_ItemSourse = new ObservableCollection<int>();
        private int _partNumPerRef = 8;
        /// <summary>
        /// When true, the part count comes from CustomRefreshRate and SavePartNumPerRef leaves
        /// register 1's bits 4..0 unchanged. SavePartNumPerRef reads this field directly, not the
        /// property.
        /// </summary>
        private bool manualSetting = false;
        /// <summary>
        /// Custom part count, held across two registers: the low 8 bits are in register 5 bits 7..0
        /// and the top 2 bits in register 12 bits 7..6, so it can reach 1023.
        /// </summary>
        private ushort _customRefreshRate = 16;
        private decimal _brightEfficiency;
        /// <summary>
        /// Each item's Key and Value are a divisor of 125; for example Key 25 has the label
        /// "5.0MHz". The selected Key is written to DclkUnitCycle.
        /// </summary>
        private ObservableCollection<KeyAndValue> _dclkClock_ItemSourse;
        private KeyAndValue _dclkClock;
        private int _dclkPhase = 2;
        private ObservableCollection<int> _dclkPhase_ItemSourse;
        private int _dclkDuty = 50;
        private decimal _gclkClock;
        /// <summary>
        /// Rebuilt by InitPMNList whenever the DCLK band can change. Keys are matched by the PMN
        /// setter, and Values are matched by SavePMN and InitSelectedPMN.
        /// </summary>
        private ObservableCollection<KeyAndValue> pMN_ItemSourse = new ObservableCollection<KeyAndValue>();
        private KeyAndValue pMN;
        private bool _interpolationFrameMode;
        private bool _doubleGclkEnable = false;
        private bool _doubleFrameRateGrayMode;
        private int _lineStartTime = 3;
        /// <summary>
        /// Indexed by fixed positions up to 43, so the list must hold at least 44 entries. Most
        /// methods check that it is non-null, but they do not check its length.
        /// </summary>
        public List<Register> Registers { get; set; }
        public AddFrequencyModel FrequencyModel { get; set; }

        /// <summary>
        /// Set from the readonly tables in Init. SavePMN does nothing until all three are assigned.
        /// </summary>
        private PMNRStruct[] PMNRStruct8TypeData { get; set; }
        private PMNRStruct[] PMNRStruct16TypeData { get; set; }
        private PMNRStruct[] PMNRStruct30TypeData { get; set; }

        /// <summary>
        /// Taken from the shared instance when the object is created. Update can replace it and
        /// ClearReferences sets it to null.
        /// </summary>
        private ReceiverCard receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
        /// <summary>
        /// Replaced on every UpdateCapability call. Set0x03ToGrayDepth dereferences it, so that
        /// method works only after UpdateCapability has run at least once.
        /// </summary>
        private Chip_ICND2069S_Caculator capability;

       

        /// <summary>
        /// RefreshRate
        /// </summary>
        public int RefreshRate
        {
            get { return _refreshRate; }
            set
            {
                _refreshRate = value;
                RaisePropertyChanged("RefreshRate");
            }
        }

        /// <summary>
        /// GrayDepth
        /// </summary>
        public int GrayDepth
        {
            get { return _grayDepth; }
            set
            {
                if (_grayDepth == value)
                    return;
                _grayDepth = value;
                RaisePropertyChanged("GrayDepth");
            }
        }

        public decimal BrightEfficiency
        {
            get { return _brightEfficiency; }
            set
            {
                // Rounds to two decimals by formatting, parsing as float and casting back to
                // decimal; for example 87.456 becomes 87.46. The float step keeps only about seven
                // significant digits. No equality guard, so every assignment raises a
                // notification.
                _brightEfficiency = (decimal) float.Parse(value.ToString("f2"));
                RaisePropertyChanged("BrightEfficiency");
            }
        }

        /// <summary>
        /// PartNumPerRef_ItemSourse
        /// </summary>
        public ObservableCollection<int> PartNumPerRef_ItemSourse
        {
            get { return _partNumPerRef_ItemSourse; }
            set
            {
                _partNumPerRef_ItemSourse = value;
                RaisePropertyChanged("PartNumPerRef_ItemSourse");
            }
        }

        /// <summary>
        /// PartNumPerRef
        /// </summary>
        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                // A value not in the list is stored as 0, because FirstOrDefault on ints returns
                // 0. Saving 0 then reaches GetPartNumBySubField's default branch, which switches
                // to manual mode. Equal values and a null list are ignored.
                if (_partNumPerRef == value || PartNumPerRef_ItemSourse == null)
                    return;
                _partNumPerRef = PartNumPerRef_ItemSourse.FirstOrDefault(x => x == value);
                RaisePropertyChanged("PartNumPerRef");
                SavePartNumPerRef();
                UpdateCapability();
            }
        }

        /// <summary>
        /// ManualSetting
        /// 
        /// </summary>
        public bool ManualSetting
        {
            get { return manualSetting; }
            set
            {
                if (manualSetting == value)
                    return;
                manualSetting = value;
                // Applies the new mode to the custom-count field and the part-count combo box
                // before saving. UpdatePartNumPerRefUIShow repeats these same two control updates
                // for the case where this setter returns early.
                var control = ExpandHelper.FindFrequencyControl("CustomRefreshRate", FreqyencyGroupEnum.PartNumPerRef) as NovaNumberField;
                if (control != null)
                {
                    control.SetControlCollapsed(value);
                }

                var novaComboBox = ExpandHelper.FindFrequencyControl("PartNumPerRef", FreqyencyGroupEnum.PartNumPerRef) as NovaComboBox;
                if (novaComboBox != null)
                {
                    novaComboBox.SetControlEnableValue(!value);
                }
                RaisePropertyChanged("ManualSetting");

                // Order matters. The mode bit is saved first, then UpdateLineGclkNumUI either
                // reloads CustomRefreshRate from the registers, whose setter saves and recomputes
                // in turn, or rewrites the preset part count. Only after that is capability
                // recomputed for the new mode.
                SaveMannualSetting();
                UpdateLineGclkNumUI();
                UpdateCapability();
            }
        }

        public ushort CustomRefreshRate
        {
            get { return _customRefreshRate; }
            set
            {
                if (_customRefreshRate == value)
                    return;
                // In automatic mode SavePartNumPerRef still runs, but GetPartNumBySubField ignores
                // this value, so only manual mode actually writes it into registers 5 and 12.
                _customRefreshRate = value;
                RaisePropertyChanged("CustomRefreshRate");
                SavePartNumPerRef();
                UpdateCapability();
            }
        }

        public ObservableCollection<KeyAndValue> DclkClock_ItemSourse
        {
            get { return _dclkClock_ItemSourse; }
            set
            {
                _dclkClock_ItemSourse = value;
                RaisePropertyChanged("DclkClock_ItemSourse");
            }
        }

        public KeyAndValue DclkClock
        {
            get { return _dclkClock; }
            set
            {
                // The incoming object is swapped for the list item with the same Key, so the
                // selection is always a list instance. If no Key matches, the field becomes null
                // and SaveDclkClock returns early. Next, UpdatePMN rebuilds the ratio list for the
                // new band before capability is recomputed.
                if (value == null || DclkClock_ItemSourse == null)
                    return;

                _dclkClock = DclkClock_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                RaisePropertyChanged("DclkClock");
                SaveDclkClock();
                UpdatePMN();
                UpdateCapability();
            }
        }

        public int DclkPhase
        {
            get { return _dclkPhase; }
            set
            {
                if (_dclkPhase == value)
                    return;
                // Saves only to DclkPhase in the card parameters. Nothing derived depends on the
                // phase, so capability is not recomputed.
                _dclkPhase = value;
                RaisePropertyChanged("DclkPhase");
                SaveDclkPhase();
            }
        }

        public ObservableCollection<int> DclkPhase_ItemSourse
        {
            get { return _dclkPhase_ItemSourse; }
            set
            {
                _dclkPhase_ItemSourse = value;
                RaisePropertyChanged("DclkPhase_ItemSourse");
            }
        }

        public int DclkDuty
        {
            get { return _dclkDuty; }
            set
            {
                if (_dclkDuty == value)
                    return;
                // SaveDclkDuty also derives DclkHigh from this percentage and the current DCLK
                // divisor.
                _dclkDuty = value;
                RaisePropertyChanged("DclkDuty");
                SaveDclkDuty();
            }
        }

        public decimal GclkClock
        {
            get { return _gclkClock; }
            set
            {
                // Same two-decimal rounding through float as BrightEfficiency. UpdateCapability
                // may then double the stored value.
                _gclkClock = (decimal) float.Parse(value.ToString("f2"));
                RaisePropertyChanged("GclkClock");
            }
        }

        /// <summary>
        /// PMN_ItemSourse
        /// </summary>
        public ObservableCollection<KeyAndValue> PMN_ItemSourse
        {
            get { return pMN_ItemSourse; }
            set
            {
                pMN_ItemSourse = value;
                RaisePropertyChanged("PMN_ItemSourse");
            }
        }

        /// <summary>
        /// PMN
        /// </summary>
        public KeyAndValue PMN
        {
            get { return pMN; }
            set
            {
                // Matches on Key, so callers may pass any KeyAndValue carrying the right Key. An
                // unknown Key leaves PMN null, and SavePMN then does nothing.
                if (value == null || PMN_ItemSourse == null)
                    return;
                pMN = PMN_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                RaisePropertyChanged("PMN");
                SavePMN();
                UpdateCapability();
            }
        }

        public bool DoubleGclkEnable
        {
            get { return _doubleGclkEnable; }
            set
            {
                // Stored in register 11 bit 6. UpdateCapability doubles GclkClock and
                // Set0x03ToGrayDepth doubles MaxGamma when this bit is set.
                if (value == _doubleGclkEnable)
                    return;
                _doubleGclkEnable = value;
                RaisePropertyChanged("DoubleGclkEnable");
                SaveGclkDouble();
                UpdateCapability();
            }
        }

        public bool InterpolationFrameMode
        {
            get { return _interpolationFrameMode; }
            set
            {
                // This mode and DoubleFrameRateGrayMode are mutually exclusive. Turning one on
                // clears the other, and the nested setter stops there because it only clears its
                // partner when turned on, and it returns early on an unchanged value.
                if (_interpolationFrameMode == value)
                    return;
                _interpolationFrameMode = value;
                if (InterpolationFrameMode)
                {
                    DoubleFrameRateGrayMode = false;
                }
                RaisePropertyChanged("InterpolationFrameMode");
                SaveInterpolationFrameMode();
                UpdateCapability();
            }
        }

        public bool DoubleFrameRateGrayMode
        {
            get { return _doubleFrameRateGrayMode; }
            set
            {
                // The field is set before the other mode is cleared. The nested clear saves and
                // recomputes once with this mode's register bit still unwritten, so the Save and
                // UpdateCapability calls below run after both bits are written and leave the final
                // state.
                if (_doubleFrameRateGrayMode == value)
                    return;
                _doubleFrameRateGrayMode = value;
                RaisePropertyChanged("DoubleFrameRateGrayMode");
                if (DoubleFrameRateGrayMode)
                {
                    InterpolationFrameMode = false;
                }
                SaveDoubleFrameRateGrayMode();
                UpdateCapability();
            }
        }

        public int LineStartTime
        {
            get { return _lineStartTime; }
            set
            {
                _lineStartTime = value;

                // The stored value is not clamped. Only when it exceeds RowBlankingTime is the
                // control's maximum set, to ceil(BlankTime / DclkUnitCycle); for example BlankTime
                // 100 and DclkUnitCycle 8 give ceil(12.5) = 13.
                if (value > RowBlankingTime)
                {
                    var control = ExpandHelper.FindFrequencyControl("LineStartTime", FreqyencyGroupEnum.PartNumPerRef) as NovaNumberField;

                    var lineMaxLength = (int)(Math.Ceiling(receiverCard.ConstData.DecodeParamCBB.BlankTime /
                        (double) (int) receiverCard.ConstData.CapabilityParam.DclkUnitCycle));

                    if (control != null)
                    {
                        control.SetControlMaxValue(lineMaxLength);
                    }
                }
                RaisePropertyChanged("LineStartTime");
                SaveLineStartTime();
            }
        }

        /// <summary>
        /// When isFirst is false the choice lists are not rebuilt. UpdateDclkClock iterates
        /// DclkClock_ItemSourse, so an earlier call with isFirst true must have built the lists.
        /// The DCLK selection and ratio list are prepared before the card values are loaded,
        /// because InitSelectedPMN needs the list.
        /// </summary>
        public override void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel,
            bool isFirst = true)
        {
            Registers = regs;
            FrequencyModel = frequencyModel;

            PMNRStruct8TypeData = PMNRStruct8Data;
            PMNRStruct16TypeData = PMNRStruct16Data;
            PMNRStruct30TypeData = PMNRStruct30Data;

            if (isFirst)
            {
                InitDclkClockItemSourse();
                InitDclkPhaseItemSourse();
                InitPartNumPerRefItemSourse();
            }
            // The ratio list depends on DclkClock, so it is built after DclkClock has been loaded.
            UpdateDclkClock();
            InitPMNList();

            UpdateReceiverCardToUIParam();
            UpdateCapability();

        }
        /// <summary>
        /// Pulls state from the card and registers in a fixed order. PartNumPerRef is loaded before
        /// ManualSetting because the ManualSetting setter may call SavePartNumPerRef, and DclkClock
        /// is loaded before InitSelectedPMN. Several steps go through setters, so they also save
        /// and recompute. The final UI refresh covers the case where ManualSetting did not change
        /// and its setter skipped the controls.
        /// </summary>
        public override void UpdateReceiverCardToUIParam()
        {
            base.UpdateReceiverCardToUIParam();
            UpdatePartNumPerRef();
            UpdateMannualSetting();
            UpdateDclkClock();
            UpdateDclkPhase();
            UpdateDclkDuty();
            InitSelectedPMN();
            UpdateInterpolationFrameMode();
            UpdateGclkDouble();
            UpdateDoubleFrameRateGrayMode();
            UpdateLineStartTime();

            UpdatePartNumPerRefUIShow();
        }
        /// <summary>
        /// Writes every UI value back to both register copies, saving the manual flag first.
        /// UpdateLineGclkNumUI then either reloads the custom count from registers or rewrites the
        /// preset count.
        /// </summary>
        public override void SaveUIParamToReceiverCard()
        {
            base.SaveUIParamToReceiverCard();

            SaveMannualSetting();
            SaveDclkClock();
            SaveDclkPhase();
            SaveDclkDuty();
            UpdateLineGclkNumUI();
            SavePMN();
            SavePartNumPerRef();
            SaveInterpolationFrameMode();
            SaveGclkDouble();
            SaveDoubleFrameRateGrayMode();
            SaveLineStartTime();
        }

        /// <summary>
        /// Ignores the arguments and always passes index 0 with bits 5..0 to the base
        /// implementation.
        /// </summary>
        public override void SetScanCountToRegister(List<Register> registers, ushort index = 0, byte startBit = 5, byte endBit = 0)
        {
            base.SetScanCountToRegister(registers, 0, 5, 0);
        }

        /// <summary>
        /// 更新Chip当前配置下的带宽，灰阶等参数到界面，如果这些参数有依赖关系，移到UpdateCapability中
        /// </summary>
        /// <param name="vsfreq"></param>
        public override void UpdateCapability(float vsfreq = -1)
        {
            // The frame rate is 60 by default, replaced by FrequencyModel.FixedValue when a model
            // exists, and by vsfreq when it is not -1. The value -1 marks that no argument was
            // given.
            float temp = 60;
            if (FrequencyModel != null)
                temp = FrequencyModel.FixedValue;
            if (receiverCard == null)
                return;
            if (vsfreq != -1)
                temp = vsfreq;

            // A new calculator runs on every call, with the card, the frame rate and false as
            // arguments. The values read below come from the card's CapabilityParam after this
            // call.
            capability = new Chip_ICND2069S_Caculator();
            capability.UpdateCapability<ModuleChipType>(new object[] {receiverCard, temp, false});
            try
            {
                // Output clock in MHz = (125 / DclkUnitCycle) * P / (M * N). For example, with
                // DclkUnitCycle 10, P 8, M 1 and N 4, this gives 12.5 * 2 = 25.00. A zero M or N
                // makes it infinite and the decimal cast throws OverflowException (logged below).
                GclkClock =
                    (decimal)
                        Convert.ToDouble((125*1.0/receiverCard.ConstData.CapabilityParam.DclkUnitCycle*
                                          (receiverCard.ConstData.CapabilityParam.GclkFreqP /
                                           (float) (receiverCard.ConstData.CapabilityParam.GclkFreqM*
                                                    receiverCard.ConstData.CapabilityParam.GclkFreqN))).ToString("f2"));
                if (DoubleGclkEnable)
                {
                    GclkClock *= new decimal(2);
                }

                GrayDepth = (int) receiverCard.ConstData.CapabilityParam.GrayDepth;
                // RefreshRate = RefNumPerVs × frame rate, truncated to int; for example 12 × 60 =
                // 720.
                RefreshRate = (int) (receiverCard.ConstData.CapabilityParam.RefNumPerVs*temp);
                // The parameter is a fraction shown as a percentage; for example 0.8765 becomes
                // 87.65 after setter rounding.
                BrightEfficiency = (decimal) (receiverCard.ConstData.CapabilityParam.BrightEfficiency*100);

                // Rewrites register 1 and recomputes gray depth, so the GrayDepth set a few lines
                // above is replaced here.
                Set0x03ToGrayDepth();
            }
            catch (DivideByZeroException e)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "计算参数错误",
                    Content = "Function = UpdateCapability, Exception=" + e.StackTrace,
                    ErrLevel = ErrLevel.Debug
                });
            }
            catch (OverflowException e)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "计算参数错误",
                    Content = "Function = UpdateCapability, Exception=" + e.StackTrace,
                    ErrLevel = ErrLevel.Debug
                });
            }

            // Runs even when a calculation exception was logged, so the controls are checked
            // against whatever values were last stored.
            CheckData();
        }

        #region 创建数据源

        /// <summary>
        /// Walks divisors from 64 down to 4 and keeps those where 125 / divisor lies between 4 and
        /// 30. That is divisors 31 down to 5, listed from slowest to fastest clock; for example 25
        /// gives "5.0MHz". A divisor whose one-decimal label repeats an earlier one is skipped.
        /// </summary>
        private void InitDclkClockItemSourse()
        {
            const byte minGclkFreq = 4;
            const byte maxGclkFreq = 64;

            var items = new List<KeyAndValue>();
            var tmpList = new List<string>();

            for (int i = maxGclkFreq; i >= minGclkFreq; i--)
            {
                var val = 125f/i;
                var displayVal = val.ToString("f1");
                var tmpVal = (byte) i;

                if (val > 30 || val < 4)
                    continue;

                if (!tmpList.Contains(displayVal))
                {
                    items.Add(new KeyAndValue
                    {
                        Key = tmpVal,
                        Value = (uint) tmpVal,
                        DispalyName = displayVal + "MHz"
                    });
                    tmpList.Add(displayVal);
                }
            }
            DclkClock_ItemSourse = new ObservableCollection<KeyAndValue>(items);
        }

        /// <summary>
        /// Phases run from 0 to DclkUnitCycle − 1; for example a cycle of 10 gives 0..9.
        /// SaveDclkClock rebuilds this list after changing the divisor.
        /// </summary>
        private void InitDclkPhaseItemSourse()
        {
            if (receiverCard == null)
                return;
            byte minGclkFreq = 0;
            var maxGclkFreq = receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            var items = new List<int>();
            for (int i = minGclkFreq; i < maxGclkFreq; i++)
            {
                items.Add(i);
            }

            DclkPhase_ItemSourse = new ObservableCollection<int>(items);
        }

        private void InitPartNumPerRefItemSourse()
        {
            PartNumPerRef_ItemSourse.Clear();
            PartNumPerRef_ItemSourse.Add(1);
            PartNumPerRef_ItemSourse.Add(2);
            PartNumPerRef_ItemSourse.Add(4);
            PartNumPerRef_ItemSourse.Add(8);
            PartNumPerRef_ItemSourse.Add(16);
        }

        /// <summary>
        /// Builds the ratio list for the band of the selected divisor (125 / divisor below 8, below
        /// 16, or higher). The values must equal the R values of the matching PMNRStruct table.
        /// With no DCLK selection the list is left empty.
        /// </summary>
        private void InitPMNList()
        {
            PMN_ItemSourse.Clear();
            if (DclkClock == null)
                return;
            var clock = float.Parse(DclkClock.Value.ToString());
            // A non-positive divisor is replaced with 12.5. This gives 125 / 12.5 = 10, so the
            // second band is used.
            if (clock <= 0)
            {
                clock = 12.5f;
            }

            float tmp;
            // First band, 14 entries: 1.75 (Key 0), then 2 to 6 in steps of 0.5 (Keys 1–9), then 7
            // to 10 (Keys 10–13).
            if (125/clock < 8)
            {
                tmp = (float) 7/4;
                PMN_ItemSourse.Add(new KeyAndValue {Key = 0, Value = tmp, DispalyName = tmp.ToString()});

                for (int i = 0; i < 9; i++)
                {
                    tmp = 2 + (float) 1/2*i;
                    PMN_ItemSourse.Add(new KeyAndValue {Key = i + 1, Value = tmp, DispalyName = tmp.ToString()});
                }
                for (int i = 0; i < 4; i++)
                {
                    tmp = 7 + (float) 1*i;
                    PMN_ItemSourse.Add(new KeyAndValue {Key = i + 10, Value = tmp, DispalyName = tmp.ToString()});
                }
            }
            else if (125/clock < 16)
            {
                // Second band, 13 entries: 0.875 (Key 0), 1 to 2 in steps of 0.25 (Keys 1–5), then
                // 2.5 to 5.5 in steps of 0.5 (Keys 14–20).
                tmp = (float) 7/8;
                PMN_ItemSourse.Add(new KeyAndValue {Key = 0, Value = tmp, DispalyName = tmp.ToString()});

                for (int i = 0; i < 5; i++)
                {
                    tmp = 1 + (float) 1/4*i;
                    PMN_ItemSourse.Add(new KeyAndValue {Key = i + 1, Value = tmp, DispalyName = tmp.ToString()});
                }
                for (int i = 0; i < 7; i++)
                {
                    tmp = (float) 5/2 + (float) 1/2*i;
                    PMN_ItemSourse.Add(new KeyAndValue {Key = i + 14, Value = tmp, DispalyName = tmp.ToString()});
                }
            }
            else
            {
                // Each entry in this range gets its index as Key, because the PMN setter matches
                // on Key.
                var items = new[] {4/8f, 5/8f, 6/8f, 4/4f, 5/4f, 6/4f, 4/2f, 5/2f};
                for (int i = 0; i < items.Length; i++)
                {
                    var val = items[i];
                    PMN_ItemSourse.Add(new KeyAndValue {Key = i, Value = val, DispalyName = val.ToString()});
                }
            }
        }

        #endregion

        /// <summary>
        /// Applies ManualSetting to the custom-count field and the part-count combo without saving
        /// anything.
        /// </summary>
        public void UpdatePartNumPerRefUIShow()
        {
            var control = ExpandHelper.FindFrequencyControl("CustomRefreshRate",FreqyencyGroupEnum.PartNumPerRef) as NovaNumberField;
            if (control != null)
            {
                control.SetControlCollapsed(ManualSetting);
            }
            var novaComboBox = ExpandHelper.FindFrequencyControl("PartNumPerRef", FreqyencyGroupEnum.PartNumPerRef) as NovaComboBox;
            if (novaComboBox != null)
            {
                novaComboBox.SetControlEnableValue(!ManualSetting);
            }
        }

        #region 从硬件侧更新UI

        /// <summary>
        /// Sets the field directly and raises the notification, so the DclkClock setter's save,
        /// ratio rebuild and recompute are skipped. If no Key matches DclkUnitCycle, any earlier
        /// selection is kept. Only when nothing was ever selected does it fall back to the first
        /// item, which is divisor 31.
        /// </summary>
        private void UpdateDclkClock()
        {
            if (receiverCard == null)
                return;


            foreach (var val in DclkClock_ItemSourse)
            {
                if (val.Key == receiverCard.ConstData.CapabilityParam.DclkUnitCycle)
                {
                    _dclkClock = val;
                    RaisePropertyChanged("DclkClock");
                    break;
                }
            }
            if (DclkClock == null)
            {
                _dclkClock = DclkClock_ItemSourse[0];
                RaisePropertyChanged("DclkClock");
            }
        }

        /// <summary>
        /// Goes through the setter, so the chosen phase is saved back to the card. A stored phase
        /// outside the list falls back to the largest phase; for example a cycle of 10 with phase
        /// 12 gives 9.
        /// </summary>
        private void UpdateDclkPhase()
        {
            if (receiverCard == null)
                return;

            var flag = false;
            for (int i = 0; i < _dclkPhase_ItemSourse.Count; i++)
            {
                if (_dclkPhase_ItemSourse[i] == receiverCard.ConstData.CapabilityParam.DclkPhase)
                {
                    DclkPhase = _dclkPhase_ItemSourse[i];
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                DclkPhase = _dclkPhase_ItemSourse[_dclkPhase_ItemSourse.Count - 1];
            }
        }

        /// <summary>
        /// Goes through the setter, so SaveDclkDuty also recomputes DclkHigh from this ratio.
        /// </summary>
        private void UpdateDclkDuty()
        {
            if (receiverCard == null)
                return;

            DclkDuty = (int) receiverCard.ConstData.CapabilityParam.DclkHighRatio;
        }

        /// <summary>
        /// Rebuilds the current ratio from the red registers. P comes from register 3 bits 4..0, M
        /// from register 2 bits 4..0, and the N code from register 4 bits 1..0, with code 3 mapped
        /// to 4. For example P 10, M 2, code 3 gives 10 / 8 = 1.25, compared as 1250. With no
        /// match, PMN keeps its previous value.
        /// </summary>
        private void InitSelectedPMN()
        {
            if (receiverCard == null || PMN_ItemSourse == null || Registers == null || Registers.Count == 0)
                return;

            var clrD = (byte) UIntOperation.GetBitsValue(Registers[3].R, 4, 0);
            var clrMLow = (byte) UIntOperation.GetBitsValue(Registers[2].R, 4, 0);
            var ddd = (byte) UIntOperation.GetBitsValue(Registers[4].R, 1, 0);
            byte clrN = RegValueToGclkFreqN(ddd);
            var currRatio = Convert.ToSingle((int) ((clrD*1.0/(clrMLow*clrN*1.0)*1000)) / 1000d);
            foreach (var val in PMN_ItemSourse)
            {
                if (float.Parse(val.Value.ToString())*1000 == (int) (currRatio*1000))
                {
                    PMN = val;
                    break;
                }
            }
        }

        #endregion

        #region 刷新UI

        /// <summary>
        /// Keeps the current ratio (2.0 if none is selected) across the list rebuild and reselects
        /// it when the new band offers it, otherwise the first entry. For example, moving from
        /// divisor 10 to 20 with ratio 1.25 selects 1.75. The PMN setter then saves P, M and N and
        /// recomputes.
        /// </summary>
        private void UpdatePMN()
        {
            if (receiverCard == null)
                return;

            var currentR = 2.0d;
            if (PMN != null)
            {
                currentR = double.Parse(PMN.Value.ToString());
                
            }
            InitPMNList();

            var item = PMN_ItemSourse.FirstOrDefault(x => Convert.ToDouble(x.Value) == currentR);
            if (item != null)
            {
                PMN = item;
            }
            else
            {
                PMN = PMN_ItemSourse[0];
            }
        }

        /// <summary>
        /// Reads register 1 V bits 4..0, which range from 0 to 31. Values other than 1, 2, 4, 8 or
        /// 16 fall back to the first choice, 1. The field is set directly, so nothing is saved.
        /// </summary>
        private void UpdatePartNumPerRef()
        {
            if (receiverCard == null)
                return;

            var exitFlag = false;
            foreach (var val in PartNumPerRef_ItemSourse)
            {
                if (val == UIntOperation.GetBitsValue(Registers[1].V, 4, 0))
                {
                    _partNumPerRef = val;
                    RaisePropertyChanged("PartNumPerRef");
                    exitFlag = true;
                    break;
                }
            }
            if (!exitFlag)
            {
                if (PartNumPerRef_ItemSourse.Count > 0)
                {
                    _partNumPerRef = PartNumPerRef_ItemSourse[0];
                    RaisePropertyChanged("PartNumPerRef");
                }
            }
        }

        private void UpdateMannualSetting()
        {
            if (Registers == null)
                return;

            // Bit 2 of register 0 V. The assignment goes through the setter, which saves, updates
            // the controls and recomputes when the value changes.
            ManualSetting = (UIntOperation.GetBitsValue(Registers[0].V, 2, 2) != 0);
        }

        /// <summary>
        /// In manual mode the custom count is reassembled as register 12 bits 7..6 × 256 + register
        /// 5 bits 7..0; for example 1 and 0x20 give 288. In automatic mode the preset count is
        /// written out instead.
        /// </summary>
        private void UpdateLineGclkNumUI()
        {
            if (Registers == null)
                return;
       
            if (ManualSetting)
            {
                CustomRefreshRate =
                    (ushort)
                        (UIntOperation.GetBitsValue(Registers[12].R, 7, 6)*256 +
                         UIntOperation.GetBitsValue(Registers[5].R, 7, 0));
            }
            else
            {
                SavePartNumPerRef();
            }
        }

        private void UpdateInterpolationFrameMode()
        {
            if (Registers == null)
                return;
            // Bit 0 of register 43 red. Setting it through the property also clears
            // DoubleFrameRateGrayMode when true.
            InterpolationFrameMode = (UIntOperation.GetBitsValue(Registers[43].R, 0, 0) != 0);
        }

        private void UpdateGclkDouble()
        {
            if (Registers == null)
                return;

            // Bit 6 of register 11 red, the same bit SaveGclkDouble writes.
            DoubleGclkEnable = UIntOperation.GetBitsValue(Registers[11].R, 6, 6) != 0;
        }

        private void UpdateDoubleFrameRateGrayMode()
        {
            if (Registers == null)
                return;

            // Bit 7 of register 20 red, the bit Set0x03ToGrayDepth checks first.
            DoubleFrameRateGrayMode = UIntOperation.GetBitsValue(Registers[20].R, 7, 7) != 0;
        }

        private void UpdateLineStartTime()
        {
            if (Registers == null)
                return;

            // Uses all 16 bits of register 5's V value. The part count lives in the R, G and B
            // values of the same register.
            LineStartTime = (int)UIntOperation.GetBitsValue(Registers[5].V, 15, 0);
        }
        #endregion

        #region 刷新接收卡

        /// <summary>
        /// The selected divisor becomes DclkUnitCycle, then the phase list is rebuilt for the new
        /// cycle. A phase at or above the new cycle is clamped to the largest valid phase.
        /// Afterwards the phase and duty are reloaded from _receiverCard's capability parameters
        /// through their setters, which save them again.
        /// </summary>
        private void SaveDclkClock()
        {
            if (receiverCard == null || DclkClock == null)
                return;

            receiverCard.ConstData.CapabilityParam.DclkUnitCycle = (uint) DclkClock.Key;

            var tmpOldVal = DclkPhase;
            InitDclkPhaseItemSourse();
            if (tmpOldVal >= _receiverCard.ConstData.CapabilityParam.DclkUnitCycle)
            {
                DclkPhase = DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1];
            }
            else
            {
                DclkPhase = tmpOldVal;
            }

            DclkPhase = (int) _receiverCard.ConstData.CapabilityParam.DclkPhase;
            DclkDuty = (int) _receiverCard.ConstData.CapabilityParam.DclkHighRatio;
        }

        private void SaveDclkPhase()
        {
            if (receiverCard == null)
                return;

            receiverCard.ConstData.CapabilityParam.DclkPhase = (uint) DclkPhase;
        }

        /// <summary>
        /// DclkHigh = DclkUnitCycle × duty / 100, truncated; for example 10 × 50 / 100 = 5, and 9 ×
        /// 50 / 100 = 4.5 becomes 4.
        /// </summary>
        private void SaveDclkDuty()
        {
            if (receiverCard == null)
                return;

            receiverCard.ConstData.CapabilityParam.DclkHighRatio = (uint) DclkDuty;
            receiverCard.ConstData.CapabilityParam.DclkHigh =
                (uint)
                    (receiverCard.ConstData.CapabilityParam.DclkUnitCycle*DclkDuty/100f);
        }

        /// <summary>
        /// Writes bit 2 into both group 0 VRed and register 0 V so the two copies agree.
        /// </summary>
        private void SaveMannualSetting()
        {
            if (receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            receiverCard.ConstData.ChipRegisterGroups[0].VRed =
                UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[0].VRed, 2, 2,
                    ManualSetting ? (byte) 1 : (byte) 0);
            Registers[0].V = UIntOperation.SetBitsValue(Registers[0].V, 2, 2, ManualSetting ? (byte) 1 : (byte) 0);
        }

        /// <summary>
        /// In automatic mode the preset goes raw into bits 4..0 of group 1 VRed and register 1 V.
        /// In every mode the part count from GetPartNumBySubField is split: its low byte goes to
        /// bits 7..0 of register 5 and its top 2 bits to bits 7..6 of register 12, on every
        /// channel. For example preset 8 gives 0x080, so low 0x80 and high 0, and preset 1 gives
        /// 0x3FF, so low 0xFF and high 3.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (receiverCard == null || Registers == null || Registers.Count == 0)
                return;

            if (!manualSetting)
            {
                receiverCard.ConstData.ChipRegisterGroups[1].VRed = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].VRed, 4, 0, (byte)PartNumPerRef);
                Registers[1].V = UIntOperation.SetBitsValue(Registers[1].V, 4, 0, (byte)PartNumPerRef);
            }
            var ppr = (byte) PartNumPerRef;


            receiverCard.ConstData.ChipRegisterGroups[5].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[5].Red, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));
            receiverCard.ConstData.ChipRegisterGroups[5].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[5].Green, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));
            receiverCard.ConstData.ChipRegisterGroups[5].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[5].Blue, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));

            receiverCard.ConstData.ChipRegisterGroups[12].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[12].Red, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));
            receiverCard.ConstData.ChipRegisterGroups[12].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[12].Green, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));
            receiverCard.ConstData.ChipRegisterGroups[12].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[12].Blue, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));

            Registers[5].R = UIntOperation.SetBitsValue(Registers[5].R, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));
            Registers[5].G = UIntOperation.SetBitsValue(Registers[5].G, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));
            Registers[5].B = UIntOperation.SetBitsValue(Registers[5].B, 7, 0, (byte)(GetPartNumBySubField(ppr) & 0xFF));
            Registers[12].R = UIntOperation.SetBitsValue(Registers[12].R, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));
            Registers[12].G = UIntOperation.SetBitsValue(Registers[12].G, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));
            Registers[12].B = UIntOperation.SetBitsValue(Registers[12].B, 7, 6, (byte)(GetPartNumBySubField(ppr) >> 8 & 0x03));
        }

        /// <summary>
        /// Chooses the PMNRStruct table with the same 125 / DclkUnitCycle bands as InitPMNList. It
        /// finds the entry whose R equals the selected ratio when both are truncated to
        /// thousandths. If nothing matches, P 7, M 1, N 4 (ratio 1.75) are written. The loop has no
        /// break, but within each table the R values are distinct.
        /// </summary>
        private void SavePMN()
        {
            if (receiverCard == null || PMN == null || Registers == null || PMNRStruct16TypeData == null ||
                PMNRStruct8TypeData == null || PMNRStruct30TypeData == null)
                return;
            byte p = 7;
            byte m = 1;
            byte n = 4;
            if (125*1.0/receiverCard.ConstData.CapabilityParam.DclkUnitCycle < 8)
            {
                foreach (var val in PMNRStruct8TypeData)
                {
                    if ((int) (val.R*1000) == (int) (float.Parse(PMN.Value.ToString())*1000))
                    {
                        p = val.P;
                        m = val.M;
                        n = val.N;
                    }
                }
            }
            else if (125*1.0/receiverCard.ConstData.CapabilityParam.DclkUnitCycle < 16)
            {
                foreach (var val in PMNRStruct16TypeData)
                {
                    if ((int) (val.R*1000) == (int) (float.Parse(PMN.Value.ToString())*1000))
                    {
                        p = val.P;
                        m = val.M;
                        n = val.N;
                    }
                }
            }
            else
            {
                foreach (var val in PMNRStruct30TypeData)
                {
                    if ((int) (val.R*1000) == (int) (float.Parse(PMN.Value.ToString())*1000))
                    {
                        p = val.P;
                        m = val.M;
                        n = val.N;
                    }
                }
            }
            receiverCard.ConstData.CapabilityParam.GclkFreqP = p;
            receiverCard.ConstData.CapabilityParam.GclkFreqM = m;
            receiverCard.ConstData.CapabilityParam.GclkFreqN = n;
            // N is stored as a 2-bit code, where 1 and 2 stay as they are and 4 becomes 3. P and M
            // fill bits 4..0 of registers 3 and 2, on all channels of both register copies.
            var rRed = RegValueFromGclkFreqN(n);


            Registers[3].R = UIntOperation.SetBitsValue(Registers[3].R, 4, 0, p);
            Registers[3].G = UIntOperation.SetBitsValue(Registers[3].G, 4, 0, p);
            Registers[3].B = UIntOperation.SetBitsValue(Registers[3].B, 4, 0, p);

            Registers[2].R = UIntOperation.SetBitsValue(Registers[2].R, 4, 0, m);
            Registers[2].G = UIntOperation.SetBitsValue(Registers[2].G, 4, 0, m);
            Registers[2].B = UIntOperation.SetBitsValue(Registers[2].B, 4, 0, m);

            Registers[4].R = UIntOperation.SetBitsValue(Registers[4].R, 1, 0, rRed);
            Registers[4].G = UIntOperation.SetBitsValue(Registers[4].G, 1, 0, rRed);
            Registers[4].B = UIntOperation.SetBitsValue(Registers[4].B, 1, 0, rRed);


            receiverCard.ConstData.ChipRegisterGroups[3].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Red, 4, 0, p);
            receiverCard.ConstData.ChipRegisterGroups[3].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Green, 4, 0, p);
            receiverCard.ConstData.ChipRegisterGroups[3].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[3].Blue, 4, 0, p);

            receiverCard.ConstData.ChipRegisterGroups[2].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Red, 4, 0, m);
            receiverCard.ConstData.ChipRegisterGroups[2].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Green, 4, 0, m);
            receiverCard.ConstData.ChipRegisterGroups[2].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[2].Blue, 4, 0, m);

            receiverCard.ConstData.ChipRegisterGroups[4].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[4].Red, 1, 0, rRed);
            receiverCard.ConstData.ChipRegisterGroups[4].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[4].Green, 1, 0, rRed);
            receiverCard.ConstData.ChipRegisterGroups[4].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[4].Blue, 1, 0, rRed);
        }

        private void SaveInterpolationFrameMode()
        {
            if (receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            // Bit 0 of register 43 on all three channels, in both the card groups and the register
            // list.
            receiverCard.ConstData.ChipRegisterGroups[43].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[43].Red, 0, 0, InterpolationFrameMode ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[43].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[43].Green, 0, 0, InterpolationFrameMode ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[43].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[43].Blue, 0, 0, InterpolationFrameMode ? (byte) 1: (byte) 0);
            Registers[43].R = UIntOperation.SetBitsValue(Registers[43].R, 0, 0, InterpolationFrameMode ? (byte) 1 : (byte) 0);
            Registers[43].G = UIntOperation.SetBitsValue(Registers[43].G, 0, 0, InterpolationFrameMode ? (byte) 1 : (byte) 0);
            Registers[43].B = UIntOperation.SetBitsValue(Registers[43].B, 0, 0, InterpolationFrameMode ? (byte) 1 : (byte) 0);
        }

        private void SaveGclkDouble()
        {
            if (receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            // Bit 6 of register 11 on all channels of both copies. Set0x03ToGrayDepth reads this
            // bit from the red register to double MaxGamma.
            receiverCard.ConstData.ChipRegisterGroups[11].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[11].Red, 6, 6, DoubleGclkEnable ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[11].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[11].Green, 6, 6, DoubleGclkEnable ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[11].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[11].Blue, 6, 6, DoubleGclkEnable ? (byte)1 : (byte)0);
            Registers[11].R = UIntOperation.SetBitsValue(Registers[11].R, 6, 6, DoubleGclkEnable ? (byte)1 : (byte) 0);
            Registers[11].G = UIntOperation.SetBitsValue(Registers[11].G, 6, 6, DoubleGclkEnable ? (byte)1 : (byte) 0);
            Registers[11].B = UIntOperation.SetBitsValue(Registers[11].B, 6, 6, DoubleGclkEnable ? (byte)1 : (byte) 0);
        }

        private void SaveDoubleFrameRateGrayMode()
        {
            if (receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            // Bit 7 of register 20 on all channels of both copies. Set0x03ToGrayDepth checks this
            // bit before the interpolation bit.
            receiverCard.ConstData.ChipRegisterGroups[20].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[20].Red, 7, 7, DoubleFrameRateGrayMode ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[20].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[20].Green, 7, 7, DoubleFrameRateGrayMode ? (byte) 1 : (byte) 0);
            receiverCard.ConstData.ChipRegisterGroups[20].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[20].Blue, 7, 7, DoubleFrameRateGrayMode ? (byte)1 : (byte)0);
            Registers[20].R = UIntOperation.SetBitsValue(Registers[20].R, 7, 7, DoubleFrameRateGrayMode ? (byte)1 : (byte) 0);
            Registers[20].G = UIntOperation.SetBitsValue(Registers[20].G, 7, 7, DoubleFrameRateGrayMode ? (byte)1 : (byte) 0);
            Registers[20].B = UIntOperation.SetBitsValue(Registers[20].B, 7, 7, DoubleFrameRateGrayMode ? (byte)1 : (byte) 0);
        }

        private void SaveLineStartTime()
        {
            if (_receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            // The full 16-bit line start time goes into group 5 VRed and register 5 V.
            _receiverCard.ConstData.ChipRegisterGroups[5].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[5].VRed, 15, 0, 
                (uint)LineStartTime);
            Registers[5].V = UIntOperation.SetBitsValue(Registers[5].V, 15, 0, (uint)LineStartTime);
        }

        #endregion

        /// <summary>
        /// After this call, methods that check `receiverCard` do nothing until Update supplies a
        /// card. The item lists and register list are kept.
        /// </summary>
        public void ClearReferences()
        {
            receiverCard = null;
            FrequencyModel = null;
        }

        /// <summary>
        /// Swaps in a new card and model, then reloads every UI value and recomputes. The choice
        /// lists are not rebuilt.
        /// </summary>
        public void Update(ReceiverCard receiver, AddFrequencyModel model)
        {
            receiverCard = receiver;
            FrequencyModel = model;
            UpdateReceiverCardToUIParam();
            UpdateCapability();
        }

        /// <summary>
        /// Finds this instance's position in the selected chip's CardParam and returns the
        /// FrequencyDefaults entry at the same index, or null when absent. The cast throws if the
        /// selected chip is not a Chip_ICND2069S.
        /// </summary>
        public AddFrequencyModel GetFrequencyModel()
        {
            var chip = (Chip_ICND2069S) ChipCommon.ConstValue.NowSelectChipCommon;
            var idx = chip.CardParam.IndexOf(this);
            if (idx < 0)
                return null;
            return chip.FrequencyDefaults[idx];
        }

        #region 属性
        #region RegisterValueConvert

        /// <summary>
        /// One ratio choice, where R = P / (M * N) is the value shown in the ratio list.
        /// </summary>
        private class PMNRStruct
        {
            public float R;
            public byte P;
            public byte M;
            public byte N;
        }

        /// <summary>
        /// Converts N to its register code, 4 to 3; every other value passes through unchanged.
        /// </summary>
        private static uint RegValueFromGclkFreqN(byte regVal)
        {
            if (regVal == 4)
                return 3;
            return regVal;
        }

        /// <summary>
        /// Inverse of RegValueFromGclkFreqN: register code 3 reads as N = 4, other codes as
        /// themselves.
        /// </summary>
        private static byte RegValueToGclkFreqN(byte regVal)
        {
            if (regVal == 3)
                return 4;
            return regVal;
        }

        /// <summary>
        /// In manual mode it returns the custom count. Otherwise it maps the preset: 1 → 0x3FF
        /// (1023), and 2, 4, 8, 16 → 1024 / preset, that is 512, 256, 128, 64. Any other preset
        /// turns manual mode on, which saves, updates the UI and recomputes, and then reloads the
        /// count from registers 12 and 5.
        /// </summary>
        private ushort GetPartNumBySubField(byte partNumPerRef)
        {
            ushort partNum;
            if (ManualSetting)
            {
                partNum = CustomRefreshRate;
            }
            else
            {
                switch (partNumPerRef)
                {
                    case 1:
                        partNum = 0x3ff;
                        break;
                    case 2:
                        partNum = 0x200;
                        break;
                    case 4:
                        partNum = 0x100;
                        break;
                    case 8:
                        partNum = 0x080;
                        break;
                    case 16:
                        partNum = 0x040;
                        break;
                    default:
                        ManualSetting = true;
                        CustomRefreshRate =
                            (ushort)
                                (UIntOperation.GetBitsValue(Registers[12].R, 7, 6)*256 +
                                 UIntOperation.GetBitsValue(Registers[5].R, 7, 0));
                        partNum = CustomRefreshRate;
                        break;
                }
            }
            return partNum;
        }
        #endregion

        /// <summary>
        /// Uses RefNumPerVs, minus 1 when register 20 bit 7 is set, or halved when register 43 bit
        /// 0 is set, with the register 20 check taking priority. The result is capped at 128 and
        /// written as value − 1 into bits 6..0 of register 1. For example RefNumPerVs 12 with
        /// interpolation gives 6, stored as 5.
        /// </summary>
        public void Set0x03ToGrayDepth()
        {
            byte ggc = 0;

            if (UIntOperation.GetBitsValue(Registers[20].R, 7, 7) == 1)
            {
                ggc = (byte) (receiverCard.ConstData.CapabilityParam.RefNumPerVs - 1);
            }
            else if (UIntOperation.GetBitsValue(Registers[43].R, 0, 0) == 1)
            {
                ggc = (byte) (receiverCard.ConstData.CapabilityParam.RefNumPerVs/2);
            }
            else
            {
                ggc = (byte) receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            }

            ggc = ggc > 128 ? (byte) 128 : ggc;

            receiverCard.ConstData.ChipRegisterGroups[1].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Red, 6, 0, (byte) (ggc - 1));
            receiverCard.ConstData.ChipRegisterGroups[1].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Green, 6, 0, (byte) (ggc - 1));
            receiverCard.ConstData.ChipRegisterGroups[1].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Blue, 6, 0, (byte) (ggc - 1));

            Registers[1].R = UIntOperation.SetBitsValue(Registers[1].R, 6, 0, (byte) (ggc - 1));
            Registers[1].G = UIntOperation.SetBitsValue(Registers[1].G, 6, 0, (byte) (ggc - 1));
            Registers[1].B = UIntOperation.SetBitsValue(Registers[1].B, 6, 0, (byte) (ggc - 1));

            var ggc76 = (int) UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[12].Red, 7, 6);
            var ggc70 = (int) UIntOperation.GetBitsValue(receiverCard.ConstData.ChipRegisterGroups[5].Red, 7, 0);

            // MaxGamma = (register 1 bits 6..0 + 1) × part count; for example 6 × 128 = 768,
            // doubled to 1536 when register 11 bit 6 is set. The part count is read back from card
            // groups 12 and 5, so SavePartNumPerRef must have written them first.
            var maxGamma = (UIntOperation.GetBitsValue(Registers[1].R, 6, 0) + 1)*(ggc76*0x100 + ggc70);

            if (UIntOperation.GetBitsValue(Registers[11].R, 6, 6) == 1)
            {
                maxGamma *= 2;
            }
            receiverCard.ConstData.CapabilityParam.MaxGamma = (uint) (maxGamma);
            receiverCard.ConstData.CapabilityParam.GrayDepth = capability.GetGrayDepth(receiverCard);
            GrayDepth = (int) receiverCard.ConstData.CapabilityParam.GrayDepth;
        }

        /// <summary>
        /// Sets IsError on four controls, each only if found. DclkClock is in error when
        /// TotalGclkUintCountPerScan is below GclkCountPerScan / ratio; for example 1000 / 2 = 500
        /// against a total of 400. BrightEfficiency is in error above 100, and GclkClock above 180.
        /// Each check raises the matching property notification.
        /// </summary>
        private void CheckData()
        {
            var control = ExpandHelper.FindFrequencyControl("DclkClock", FreqyencyGroupEnum.PartNumPerRef) as NovaComboBox;
            var novaComboBox = ExpandHelper.FindFrequencyControl("PartNumPerRef", FreqyencyGroupEnum.PartNumPerRef) as NovaComboBox;
            var brightEff = ExpandHelper.FindFrequencyControl("BrightEfficiency", FreqyencyGroupEnum.PartNumPerRef) as NovaTextBlock;
            var gclkClock = ExpandHelper.FindFrequencyControl("GclkClock", FreqyencyGroupEnum.PartNumPerRef) as NovaTextBlock;

            if (control != null && PMN != null)
            {
                var gclkNum = _receiverCard.ConstData.CapabilityParam.GclkCountPerScan/Convert.ToDouble(PMN.Value);
                control.IsError = _receiverCard.ConstData.CapabilityParam.TotalGclkUintCountPerScan < gclkNum;
                RaisePropertyChanged("DclkClock");
            }
            if (brightEff != null)
            {
                brightEff.IsError = BrightEfficiency > 100;
                RaisePropertyChanged("BrightEfficiency");
            }
            if (novaComboBox != null)
            {
                // The part-count combo is flagged when register 12 bits 5..0, the 10-bit part
                // count, and bits 5..0 of registers 6, 11 and 13 add up to 24 or less.
                novaComboBox.IsError = UIntOperation.GetBitsValue(Registers[12].R, 5, 0) +
                                       UIntOperation.GetBitsValue(Registers[12].R, 7, 6)*256 +
                                       UIntOperation.GetBitsValue(Registers[5].R, 7, 0) +
                                       UIntOperation.GetBitsValue(Registers[6].R, 5, 0) +
                                       UIntOperation.GetBitsValue(Registers[11].R, 5, 0) +
                                       UIntOperation.GetBitsValue(Registers[13].R, 5, 0) <= 24;
                RaisePropertyChanged("PartNumPerRef");
            }
            if (gclkClock != null)
            {
                gclkClock.IsError = GclkClock > 180;
                RaisePropertyChanged("GclkClock");
            }
        }

        /// <summary>
        /// Re-runs only the range checks, using the values already stored, without recomputing
        /// capability.
        /// </summary>
        public override void SetControlStatus()
        {
            CheckData();
        }
        #endregion
    }
}
