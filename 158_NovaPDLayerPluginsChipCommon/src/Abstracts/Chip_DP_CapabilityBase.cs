/*
 * Holds a driver chip's editable timing and display settings as bindable properties and mirrors
 * each one into two places: the receiver card's ChipRegisterGroups and the local Registers list
 * passed to Init. Init must run first, because nearly every member reads Registers, FrequencyModel
 * or the drop-down lists it builds. UpdateReceiverCardToUIParam decodes register bit fields into
 * the properties, and SaveUIParamToReceiverCard encodes them back. Most setters follow one path:
 * pick the matching list item, write the bit field through SaveValueToReceiverAndRegisters or its
 * V-only variant, then call UpdateCapability to recalculate. The _chipSetting flags decide which
 * list entries, control visibilities and bit layouts apply, and both a LineTimesChanged message
 * and a language switch trigger rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Common.Controls;
using System.Collections.ObjectModel;
using Common.Params;
using System.Linq;
using Common.Log;
using Common.Public.Enums;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.SampleFrameWork.Utilities;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using ChipCommon.Enums;
using ChipCommon.Helper;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// Relies on _receiverCard, UpdateCapability and CapParamChangeComplete from its base chain.
    /// The virtual members here, such as SetReg13Bit7To6, SaveGrayOptGrade or InitPLLMItemSourse,
    /// are where a chip variant can supply its own register layout.
    /// </summary>
    public abstract class Chip_DP_CapabilityBase : Chip_CapabilityBase
    {

        /// <summary>
        /// Local copy of the chip register table, indexed by register number. Members read fixed
        /// entries up to index 29, using the R channel or the V value depending on the field.
        /// </summary>
        public List<Register> Registers { get; set; }

        /// <summary>
        /// Frequency entry this page edits. RegisterUpdateCapability compares its FixedValue with
        /// each LineTimesChanged message, so only the matching page reacts.
        /// </summary>
        public AddFrequencyModel FrequencyModel { get; set; }

        /// <summary>
        /// Chip type id that, together with a DriverTypePro of 1, keeps gray optimisation level 3
        /// out of the list built in InitGrayOptGrade.
        /// </summary>
        protected readonly int DP3370SID = 433;

        /// <summary>
        /// Shared chip description, read once at construction. Its K_ flags decide list contents,
        /// control visibility, limits and which register bits a value lives in.
        /// </summary>
        protected readonly ArrayOfDPChipsSetting.DPChipsSetting _chipSetting = CommonConstValue.Instance.DPChipsSetting;

        /// <summary>
        /// Twelve keys in ascending order, each mapped to an offset 0x2800 above the one before it.
        /// </summary>
        protected Dictionary<int, uint> FrequencyAddressOffsetMapping = new Dictionary<int, uint>
        {
            { 24, 0x00000 }, { 25, 0x2800 }, { 30, 0x5000 }, { 48, 0x7800 }, { 50, (uint)0xA000 }, { 60, (uint)0xC800 }, { 72, (uint)0xF000 }, { 75, (uint)0x11800 }, { 100, (uint)0x14000 }, { 120, (uint)0x16800 }, { 144, (uint)0x19000 }, { 240, (uint)0x1B800 }
        };

        public int MaxRefreshNum { get; set; } = 128;

        public int RefreshNum { get; set; } = 32;

        int _refreshRate = 720;

        public int RefreshRate
        {
            get { return _refreshRate; }
            // There is no equality guard, so every assignment raises the change notification, even
            // when the value is the same.
            set
            {
                _refreshRate = value;
                RaisePropertyChanged(() => RefreshRate);
            }
        }

        int _grayDepth = 14;

        public int GrayDepth
        {
            get { return _grayDepth; }
            set
            {
                if (_grayDepth == value) return;
                _grayDepth = value;
                RaisePropertyChanged(() => GrayDepth);
            }
        }

        int _grayDepth18Bit = 0;

        public int GrayDepth18Bit
        {
            get { return _grayDepth18Bit; }
            set
            {
                if (_grayDepth18Bit == value) return;
                _grayDepth18Bit = value;
                RaisePropertyChanged(() => GrayDepth18Bit);
            }
        }
        /// <summary>
        /// 设置18Bit GrayDepth
        /// </summary>
        public virtual void UpdateGrayDepthWith18Bit()
        {
            // Passes the names of the two gray-depth properties to the overload that takes
            // property names.
            UpdateGrayDepthWith18Bit("GrayDepth", "GrayDepth18Bit");
        }

        decimal _brightEfficiency = 0;

        public decimal BrightEfficiency
        {
            get { return _brightEfficiency; }
            set
            {
                // Rounds to two decimals by formatting and parsing, so 87.456 is stored as 87.46.
                // The capability-change notice below goes out on every assignment, changed or not.
                _brightEfficiency = (decimal)float.Parse(value.ToString("f2"));
                RaisePropertyChanged(() => BrightEfficiency);
                CapParamChangeComplete(ReceiverParamEnum.BrightEfficiency, Common.Public.Enums.MessengerToken.RefreshRateChanged);
            }
        }

        KeyAndValue _dclkClock = null;
        /// <summary>
        /// Dclk
        /// </summary>
        public KeyAndValue DclkClock
        {
            get { return _dclkClock; }
            set
            {
                // Ignores null and any call made before the list exists. The incoming item is
                // swapped for the list entry with the same Key, so the combo box receives one of
                // its own items, or null when the key is absent.
                if (value == null || DclkClock_ItemSourse == null) return;
                _dclkClock = DclkClock_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                RaisePropertyChanged(() => DclkClock);
                // Order matters here. SaveDclkClock stores the Key as DclkUnitCycle, and
                // UpdateDclkPhase then rebuilds the phase list and clamps the phase against that
                // stored cycle.
                SaveDclkClock();
                UpdateDclkPhase();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Filled by InitDclkItemList. The DclkClock, DrivedDclkMode and UpdateDclkClock code look
        /// items up here by Key, which is the divider.
        /// </summary>
        ObservableCollection<KeyAndValue> _dclkClock_ItemSourse = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>();
        /// <summary>
        /// Dclk数据
        /// </summary>
        public ObservableCollection<KeyAndValue> DclkClock_ItemSourse
        {
            get { return _dclkClock_ItemSourse; }
            set
            {
                _dclkClock_ItemSourse = value;
                RaisePropertyChanged(() => DclkClock_ItemSourse);
            }
        }

        int _dclkPhase = 2;
        /// <summary>
        /// Dclk相位
        /// </summary>
        public int DclkPhase
        {
            get
            {
                return _dclkPhase;
            }
            set
            {
                // A value missing from the list becomes 0, the int default returned by
                // FirstOrDefault: with phases 0 to 7, assigning 9 stores 0. SaveDclkPhase then
                // copies the result to the card.
                if (_dclkPhase_ItemSourse == null) return;
                _dclkPhase = DclkPhase_ItemSourse.FirstOrDefault(x => x == value);
                RaisePropertyChanged(() => DclkPhase);
                SaveDclkPhase();
            }
        }

        /// <summary>
        /// Built by InitDclkPhaseItemList or InitPhaseControl, and trimmed in place by
        /// UpdateDclkPhaseSourceAndValue.
        /// </summary>
        ObservableCollection<int> _dclkPhase_ItemSourse = new ObservableCollection<int>();
        /// <summary>
        /// Dclk相位数据
        /// </summary>
        public ObservableCollection<int> DclkPhase_ItemSourse
        {
            get { return _dclkPhase_ItemSourse; }
            set
            {
                _dclkPhase_ItemSourse = value;
                RaisePropertyChanged(() => DclkPhase_ItemSourse);
            }
        }

        int _dclkDuty = 50;
        /// <summary>
        /// Dclk占空比
        /// </summary>
        public int DclkDuty
        {
            get { return _dclkDuty; }
            set
            {
                // SaveDclkDuty writes the percentage into bits 6-0 of register 0's V value and
                // derives DclkHigh from the cycle: a cycle of 10 at 50 percent gives 5.
                if (_dclkDuty == value) return;
                _dclkDuty = value;
                RaisePropertyChanged(() => DclkDuty);
                SaveDclkDuty();
            }
        }

        private KeyAndValue drivedDclkMode;
        /// <summary>
        /// DCLK模式
        /// </summary>
        public KeyAndValue DrivedDclkMode
        {
            get { return drivedDclkMode; }
            set
            {
                // Returns on null input, on a missing list, or on a key equal to the current one,
                // so reselecting the same mode does not rebuild the frequency list.
                if (!(value != null && DrivedDclkMode_ItemSourse != null) || (drivedDclkMode != null && drivedDclkMode.Key == value.Key))
                    return;
                // The field has to be set before InitDclkItemList runs, because that method picks
                // the divide rate of 1, 2 or 4 from drivedDclkMode.Key.
                drivedDclkMode = DrivedDclkMode_ItemSourse.FirstOrDefault(x => x.Key == value.Key);
                RaisePropertyChanged(() => DrivedDclkMode);
                // Writes the key into bits 15-14 of register 11's V value. CheckDclkRate and
                // GetDclkFreMin read these same bits as the PLL multiplier.
                SaveDrivedDclkModeList();
                InitDclkItemList();
                // Reselects the clock in the rebuilt list by the stored DclkUnitCycle. If the new
                // list lacks that key, the DclkClock setter ignores the null and the old entry
                // stays selected; a found entry is saved and clamps the phase through that setter.
                DclkClock = DclkClock_ItemSourse.FirstOrDefault(x => x.Key == _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
                UpdateCapability();
                // Both notices follow UpdateCapability, so they are sent after the recalculation
                // has run.
                CapParamChangeComplete(ReceiverParamEnum.RefNumPerVs, MessengerToken.MaxGrayDepthChanged);
                CapParamChangeComplete(ReceiverParamEnum.RefreshRate, MessengerToken.RefreshRateChanged);

            }
        }

        ObservableCollection<KeyAndValue> drivedDclkMode_ItemSourse = new ObservableCollection<KeyAndValue>();
        /// <summary>
        /// DCLK模式数据
        /// </summary>
        public ObservableCollection<KeyAndValue> DrivedDclkMode_ItemSourse
        {
            get { return drivedDclkMode_ItemSourse; }
            set
            {
                drivedDclkMode_ItemSourse = value;
                RaisePropertyChanged(() => DrivedDclkMode_ItemSourse);
            }
        }

        decimal _gclkClock = 0;
        /// <summary>
        /// GCLK
        /// </summary>
        public decimal GclkClock
        {
            get { return _gclkClock; }
            set
            {
                // Rounded to two decimals through a string round trip. SaveGclk then stores it as
                // the card's TargetGclk, and CheckBrightEfficiency flags values outside 4 to 60.
                _gclkClock = decimal.Parse(value.ToString("f2"));
                RaisePropertyChanged(() => GclkClock);
                SaveGclk();
            }
        }

        private int pLLM = 1;
        /// <summary>
        /// PLLM参数
        /// </summary>
        public int PLLM
        {
            get { return pLLM; }
            set
            {
                if (pLLM == value)
                    return;
                pLLM = value;
                RaisePropertyChanged(() => PLLM);
                // The register holds PLLM minus one, and SavePLLM splits it according to K_MUL.
                // With K_MUL 0, PLLM 10 is stored as 9: bits 2-0 of register 4 get 1 and bit 7 of
                // register 29 gets 1.
                SavePLLM((byte)(pLLM - 1));
                UpdateCapability();
            }
        }

        ObservableCollection<int> pLLMSource = new ObservableCollection<int>();
        /// <summary>
        /// PLLM参数数据
        /// </summary>
        public ObservableCollection<int> PLLM_ItemSourse
        {
            get { return pLLMSource; }
            set
            {
                pLLMSource = value;
                RaisePropertyChanged(() => PLLM_ItemSourse);
            }
        }

        private int _PLLN = 5;
        /// <summary>
        /// PLLN参数
        /// </summary>

        public int PLLN
        {
            get { return _PLLN; }
            set
            {
                if (_PLLN == value)
                    return;
                _PLLN = value;
                RaisePropertyChanged(() => PLLN);
                // Stored as PLLN minus one across bits 2-0 of register 20 and bit 6 of register
                // 29. PLLN 12 becomes 11, so register 20 gets 3 and register 29 gets 1, and
                // UpdateGclkFrequencyCoefficient reads back 3 + 8 + 1 = 12.
                SaveGclkFrequencyCoefficient((byte)(PLLN - 1));
                UpdateCapability();
            }
        }

        private bool _PWMModeEnable = true;
        /// <summary>
        /// PWM Mode的状态
        /// </summary>
        public bool PWMModeEnable
        {
            get { return _PWMModeEnable; }
            set
            {
                if (_PWMModeEnable == value)
                    return;
                _PWMModeEnable = value;
                // Saving comes first because InitGrayOptGrade reads bit 7 of register 16 to decide
                // whether level 3 is offered. SavePWMModeEnable writes that bit when K_OPTSEL is
                // 1.
                SavePWMModeEnable();
                InitGrayOptGrade();
                // Sets the field directly, so the reselected grade is not written back. A value
                // from bits 3-2 of register 22 that the new list lacks becomes 0.
                this._grayOptGrade = this.GrayOptGrade_ItemSourse.FirstOrDefault(x => x == UIntOperation.GetBitsValue(Registers[22].R, 3, 2));
                RaisePropertyChanged(() => GrayOptGrade);
                RaisePropertyChanged(() => PWMModeEnable);
                UpdateCapability();
            }
        }

        private int _gclkNumLines = 32;
        /// <summary>
        /// GCLK行数
        /// </summary>
        public int GclkNumLines
        {
            get { return _gclkNumLines; }
            set
            {
                if (_gclkNumLines == value)
                    return;
                _gclkNumLines = value;
                RaisePropertyChanged(() => GclkNumLines);
                // SaveLineGclkNum splits the count minus one over three registers, which allows 1
                // to 2048 lines. UpdateLineGclkNum reverses the split.
                SaveLineGclkNum();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Rebuilt by InitGrayOptGrade each time the PWM enable state changes.
        /// </summary>
        ObservableCollection<int> _grayOptGrade_ItemSourse = new ObservableCollection<int>();
        public ObservableCollection<int> GrayOptGrade_ItemSourse
        {
            get { return _grayOptGrade_ItemSourse; }
            set
            {
                _grayOptGrade_ItemSourse = value;
                RaisePropertyChanged(() => GrayOptGrade_ItemSourse);
            }
        }

        private KeyAndValue _highGrayDataIndependentRefresh = null;

        /// <summary>
        /// 高灰度独立刷新数据
        /// </summary>
        public KeyAndValue HighGrayDataIndependentRefresh
        {
            get { return _highGrayDataIndependentRefresh; }
            set
            {
                if (value == null || HighGrayDataIndependentRefresh_ItemSourse == null) return;
                try
                {
                    // Picks the list entry by Key. UpdateCapability runs before
                    // HighGrayIndependentRefreshChanged writes the new mode bits into register 10,
                    // and SetHighGrayControlStatus runs last and reads those bits to enable or
                    // show the dependent controls.
                    _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                    RaisePropertyChanged(() => HighGrayDataIndependentRefresh);
                    UpdateCapability();
                    HighGrayIndependentRefreshChanged();
                    SetHighGrayControlStatus();
                }
                catch (Exception ex)
                {
                    // Errors are logged with the stack trace and swallowed, so the selection may
                    // already have changed when a later step fails.
                    LogHelper.WriteLog(new MsgInfo()
                    {
                        Caption = "HighGrayDataIndependentRefresh",
                        Content = $"Function = HighGrayDataIndependentRefresh Set, Exception={ex.StackTrace}",
                        ErrLevel = ErrLevel.Error
                    });
                }
            }
        }

        /// <summary>
        /// 将DisplayMode的对应值映射为寄存器值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private byte ConvertDisplayModeToRegisterValue(int key)
        {
            // Maps the list keys used when K_DISP_MODE is 3 (0, 2 and 3) onto the 2-bit codes 0, 1
            // and 2. InitHighGrayDataIndependentRefresh_ItemSource maps each code back to the same
            // entry, and any other key gives 0.
            switch (key)
            {
                case 0: return 0;
                case 2: return 1;
                case 3: return 2;
                default: return 0;
            }
        }

        private void HighGrayIndependentRefreshChanged()
        {
            Common.Controls.NovaNumberField control = (Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("NUmerHighGrayIndependentRefresh", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField);
            // Without the count control on screen nothing is written, so the mode bits in register
            // 10 only change while that control exists.
            if (_receiverCard == null || control == null) return;

            if (_chipSetting.K_DISP_MODE == 3)
            {
                HighGrayDataRegAndReceiver = ConvertDisplayModeToRegisterValue(this.HighGrayDataIndependentRefresh.Key);
            }
            else
            {
                // Other chips use keys 0, 1 and 2. Key 0 gives code 0, key 2 gives code 1, and key
                // 1 gives 1 + 2 = 3, which is the code the list builder maps back to key 1.
                HighGrayDataRegAndReceiver = (byte)(HighGrayDataIndependentRefresh.Key == 2 ? 1 : (HighGrayDataIndependentRefresh.Key == 0 ? 0 : (HighGrayDataIndependentRefresh.Key + 2)));
            }
            
            if (HighGrayDataRegAndReceiver == 3)
            {
                // Code 3 takes the count from bits 8-0 of register 10's V value. Assigning it
                // through the property writes it back, since the mode bits now read 3.
                NUmerHighGrayIndependentRefresh = (int)UIntOperation.GetBitsValue(Registers[10].V, 8, 0);
                control.IsEnabled = true;
            }
            else
            {
                control.IsEnabled = false;
            }
            // Any mode other than code 1 forces the low-gray rate to 1, which its setter stores as
            // 0 in bits 3-1 of register 15. The notice below is raised in both cases.
            if (HighGrayDataRegAndReceiver != 1)
            {
                this.LowGrayHighRefRate = 1;
            }
            RaisePropertyChanged(() => LowGrayHighRefRate);
        }


        public void UpdateSwitchLanguage()
        {
            bool flag = CommonConstValue.Instance.IsDriverChipParamsSendRealTime;//发送实时参数为了防止切换语言时发送参数，设置为false
            try
            {
                // Rebuilding the lists with translated names must not push parameters to the chip.
                // The flag is put back whether or not the rebuilds succeed.
                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = false;
                // Both lists carry translated display names, so both are rebuilt. Each rebuild
                // also reselects its current entry from register bits, or the first mode when none
                // was chosen, instead of keeping the previous instance.
                InitDrivedDclkModeList();
                InitHighGrayDataIndependentRefresh_ItemSource();
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("Chip_DP_CapabilityBase.UpdateSwitchLanguage", ex, ErrLevel.Error, PathEnum.Chip);
            }
            finally
            {
                CommonConstValue.Instance.IsDriverChipParamsSendRealTime = flag;//发送发送参数的切换修改成原来的值。
            }
        }


        int _NUmerHighGrayIndependentRefresh = 0;
        /// <summary>
        /// 高灰度独立刷新
        /// </summary>
        public int NUmerHighGrayIndependentRefresh
        {
            get { return _NUmerHighGrayIndependentRefresh; }
            set
            {
                if (value == _NUmerHighGrayIndependentRefresh)
                    return;
                _NUmerHighGrayIndependentRefresh = value;
                RaisePropertyChanged(() => NUmerHighGrayIndependentRefresh);
                // A changed count is written to register 10 only in mode code 3, but the
                // capability is recalculated in every mode.
                NUmerHighGrayIndependentRefreshChanged();
                UpdateCapability();
            }
        }

        ObservableCollection<KeyAndValue> _highGrayDataIndependentRefresh_ItemSource = new ObservableCollection<KeyAndValue>();
        /// <summary>
        /// 高灰度独立刷新模式数据
        /// </summary>
        public ObservableCollection<KeyAndValue> HighGrayDataIndependentRefresh_ItemSourse
        {
            get { return _highGrayDataIndependentRefresh_ItemSource; }
            set
            {
                _highGrayDataIndependentRefresh_ItemSource = value;
                RaisePropertyChanged(() => HighGrayDataIndependentRefresh_ItemSourse);
            }
        }

        int _lowGrayHighRefRate = 0;
        /// <summary>
        /// 低灰高刷
        /// </summary>
        public int LowGrayHighRefRate
        {
            get { return _lowGrayHighRefRate; }
            set
            {
                if (value == _lowGrayHighRefRate)
                    return;
                _lowGrayHighRefRate = value;
                RaisePropertyChanged(() => LowGrayHighRefRate);
                // Stored as the rate minus one in bits 3-1 of register 15, so the list values 1 to
                // 8 fill the 3-bit field; a rate of 4 is written as 3.
                SaveLowGrayHighRefRate();
                UpdateCapability();
            }
        }

        ObservableCollection<int> _lowGrayHighRefRate_ItemSourse = new ObservableCollection<int>();
        /// <summary>
        /// 低灰高刷数据
        /// </summary>
        public ObservableCollection<int> LowGrayHighRefRate_ItemSourse
        {
            get { return _lowGrayHighRefRate_ItemSourse; }
            set
            {
                _lowGrayHighRefRate_ItemSourse = value;
                RaisePropertyChanged(() => LowGrayHighRefRate_ItemSourse);
            }
        }

        private void NUmerHighGrayIndependentRefreshChanged()
        {
            // The count is written only while register 10 bits 7-6 equal 3. It fills the 9-bit
            // field, so 300 is written as 300.
            if (!(HighGrayDataIndependentRefresh != null && _receiverCard != null && Registers != null && Registers.Count > 0)) return;
            if (UIntOperation.GetBitsValue(Registers[10].R, 7, 6) == 0x03)
            {
                WriteRegisterHelper.WriteRegister(Registers, RGBType.B, 10, 8, 0, (uint)_NUmerHighGrayIndependentRefresh);
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.B, 10, 8, 0, (uint)_NUmerHighGrayIndependentRefresh);
            }
        }

        protected Chip_DP_CapabilityBase()
        {
            // Line-time changes arrive as float messages, and RegisterUpdateCapability filters
            // them by frequency before resynchronising.
            Messenger.Default.Register<float>(this, MessengerToken.LineTimesChanged, RegisterUpdateCapability);
            // Removing the handler before adding it keeps a single subscription of this instance's
            // handler on the static SwitchLanguage event.
            ConstValue.SwitchLanguage -= UpdateSwitchLanguage;
            ConstValue.SwitchLanguage += UpdateSwitchLanguage;
        }
        ~Chip_DP_CapabilityBase()
        {
            Messenger.Default.Unregister<float>(this, MessengerToken.LineTimesChanged, RegisterUpdateCapability);

        }

        public override void RegisterUpdateCapability(float vsfreq = -1)
        {
            // Ignores the message while module information is missing, while sending, during chip
            // parameter calculation, or when the float is not exactly this page's FixedValue. A
            // page at 60 ignores a message for 50, and the default of -1 matches only a FixedValue
            // of -1.
            if (_receiverCard.ConstData.CabinetConstructionInfo == null || _receiverCard.
                ConstData.CabinetConstructionInfo.ModuleInfos == null || vsfreq != FrequencyModel.FixedValue || CommonConstValue.Instance.IsSending)
                return;
            if (CommonConstValue.Instance.IsCaculateChipParam)
            {
                return;
            }
            // Registers are resynchronised before UpdateCapability, so the recalculation uses
            // current values.
            SyncRegisterData();
            UpdateCapability();
        }

        int _pLLAdjust = 0;
        /// <summary>
        /// PLL参数调节
        /// </summary>
        public int PLLAdjust
        {
            get { return _pLLAdjust; }
            set
            {
                if (_pLLAdjust == value)
                    return;
                // Kept in bits 5-4 of register 20, so only 0 to 3 fit. SetGclkClockToPLLjust sets
                // this value from GclkClock.
                _pLLAdjust = value;
                RaisePropertyChanged(() => PLLAdjust);
                SavePLLAdjust();
            }
        }

        int _grayOptGrade = 0;
        /// <summary>
        /// Gamma优化等级
        /// </summary>
        public int GrayOptGrade
        {
            get { return _grayOptGrade; }
            set
            {
                if (_grayOptGrade == value || this.GrayOptGrade_ItemSourse == null)
                    return;
                // A value missing from the list becomes 0. Saving happens before the notice, and
                // SaveGrayOptGrade also copies the grade into bits 1-0 of register 5's V value,
                // which SetGclkNumLinesMaxVal uses as a halving exponent.
                _grayOptGrade = this.GrayOptGrade_ItemSourse.FirstOrDefault(x => x == value);
                SaveGrayOptGrade();
                RaisePropertyChanged(() => GrayOptGrade);
                UpdateCapability();
            }
        }

        public virtual int Line1Col4Empty { get; set; }

        public override void SetParamStatus()
        {
            // Sets visibility first. SetControlStatus then applies limits and enable states, and
            // it skips that work while sending.
            SetCapabilityParamVisibility();
            SetDecodeParamVisibility();
            SetSpecialDecodeVisibility();
            SetControlStatus();
        }
        public override void SetControlStatus()
        {
            if (CommonConstValue.Instance.IsSending)
                return;
            SetHighGrayControlStatus();
            SetGclkNumLinesMaxVal();
            SetNUmerHighGrayMaxVal();
        }
        public virtual void SetGclkNumLinesMaxVal()
        {
            if (CommonConstValue.Instance.IsSending)
                return;
            // Halves K_MAXWIDTH once for each step that bits 7-6 of register 17 fall below 3, and
            // once per unit in bits 1-0 of register 5's V value, then divides by K_PWMWIDTH. A
            // width of 2048 with bits 3 and 1 and a K_PWMWIDTH of 8 gives 2048 * 1 * 0.5 / 8 =
            // 128.
            int MaxWidth = (int)(_chipSetting.K_MAXWIDTH * Math.Pow(0.5, (3 - (int)UIntOperation.GetBitsValue(Registers[17].R, 7, 6))) * Math.Pow(0.5, (int)UIntOperation.GetBitsValue(Registers[5].V, 1, 0)) / _chipSetting.K_PWMWIDTH);
            MaxWidth = MaxWidth < _chipSetting.K_MAXWIDTH ? MaxWidth : _chipSetting.K_MAXWIDTH;
            // The capped result goes into bits 15-0 of register 6's V value on both the card and
            // the local list.
            _receiverCard.ConstData.ChipRegisterGroups[6].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[6].VRed, 15, 0, (uint)MaxWidth);
            if (Registers != null && Registers.Count > 0)
            {
                Registers[6].V = UIntOperation.SetBitsValue(Registers[6].V, 15, 0, (uint)MaxWidth);
            }

            Common.Controls.NovaNumberField control = (Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("GclkNumLines", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField);
            if (control != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(control, MaxWidth);
                // The unit label shows '*' followed by K_PWMWIDTH, matching the division used for
                // the limit.
                NovaNumFiledControlOperation.SetControlUint(control, string.Format("*{0}", _chipSetting.K_PWMWIDTH));
            }
        }
        public void SetNUmerHighGrayMaxVal()
        {
            if (CommonConstValue.Instance.IsSending)
                return;
            Common.Controls.NovaNumberField control = (Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("NUmerHighGrayIndependentRefresh", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField);
            if (_receiverCard == null || control == null)
                return;

            int grpref = GetMaxGRPRef();
            // The limit is the smaller of the group ceiling and the card's RefNumPerVs cut to
            // ushort: with K_MAXGRP 2 and 200 refreshes it is min(128, 200) = 128.
            int maxNum = Math.Min(grpref, (ushort)_receiverCard.ConstData.CapabilityParam.RefNumPerVs);
            NovaNumFiledControlOperation.SetControlMaxValue(control, maxNum);
        }

        public void CheckBrightEfficiency()
        {
            if (CommonConstValue.Instance.IsSending)
                return;
            NovaTextBlock control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("BrightEfficiency", FreqyencyGroupEnum.Three) as NovaTextBlock;
            if (control != null)
            {
                // Efficiency above 100 is flagged as an error; exactly 100 passes.
                control.IsError = BrightEfficiency > 100 ? true : false;
                RaisePropertyChanged(() => BrightEfficiency);
            }
            Common.Controls.NovaNumberField control1 = (Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("PLLN", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField);
            NovaComboBox control2 = (Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("PLLM", FreqyencyGroupEnum.Three) as NovaComboBox);
            if (control2 != null && control1 != null)
            {
                // Both PLL controls are flagged when GclkClock leaves the inclusive range 4 to 60.
                control2.IsError = GclkClock > (decimal)60 || GclkClock < (decimal)4;
                control1.IsError = GclkClock > (decimal)60 || GclkClock < (decimal)4;
                RaisePropertyChanged(() => PLLM);
                RaisePropertyChanged(() => PLLN);
            }

        }

        public void CheckDclkRate(float filedRate)
        {
            if (CommonConstValue.Instance.IsSending)
                return;
            NovaComboBox control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("DclkClock", FreqyencyGroupEnum.Three) as NovaComboBox;
            if (control != null && DclkClock != null && FrequencyModel != null)
            {
                //实际DCLK频率=125/（M*(PLL倍频系数，0或1表示1倍频，2或3表示为2倍频)）
                //实际DCLK频率要大于最大刷新帧率和
                //frame_blk=N3p2+0.5M+ShiftUnit*（DclkUnitCycle*16*H+H+4）+BlankOptPreSet*1000 （式1），这个公式计算出的frame_blk是line_blk_opt_period*（DclkUnitCycle*24+1+1+4）的倍数，
                //因此公式2 就是：
                //frame_blk×125×M×(PLL倍频系数，0或1表示1倍频，2或3表示为2倍频)/(mclk_start_point_pre_set( line_blk_opt_period)=line_blk_opt_period+GclkUnitCycle*2+additive+1）>1/帧频率。

                int InputDclk = (UIntOperation.GetBitsValue(Registers[11].V, 15, 14) == 0) ? 1 : 2; //PLL倍频系数
                // The multiplier is 1 only when bits 15-14 of register 11 are 0, so mode keys 1
                // and 2 both count as 2.
                double fMin = GetDclkFreMin(filedRate);
                // The achievable clock is 125 / (multiplier * divider). Divider 10 with multiplier
                // 1 gives 12.5, which is flagged when the minimum from GetDclkFreMin is higher.
                control.IsError = (125f / (InputDclk * DclkClock.Key)) < fMin ? true : false;
            }
        }

        public double GetDclkFreMin(float filedRate)
        {
            // A rate of zero or below is treated as 60.
            if (filedRate <= 0)
                filedRate = (float)60;
            uint ShiftUnit = _receiverCard.ConstData.CapabilityParam.ShiftUnitCount;
            int HS = (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            uint N3p2 = _receiverCard.ConstData.CapabilityParam.BlankOptPreSet * 1000;
            int a3p2 = 30;
            int M = 16;
            int Addition = 2;
            int addition = 2;
            int PWMWIDTH = 8;
            int InputDclk = (UIntOperation.GetBitsValue(Registers[11].V, 15, 14) == 0) ? 1 : 2; //PLL倍频系数
            // PWMWIDTH / InputDclk is integer division, giving 8 or 4. With 60 as the rate, no
            // blank preset, 16 shift units, scan 32 and multiplier 1, the divisor is
            // 30+16+16+8192+64+2 = 8320, so allUnitTime is 16666666.67 / 8320 / 8, about 250.4,
            // and fMin rounds 1000 / 2003.2 to 0.50.
            double allUnitTime = ((Math.Pow(10, 9) / filedRate) - N3p2)
                        / (a3p2 + M + ShiftUnit + 16 * HS * ShiftUnit + HS * Addition + addition)
                        / (PWMWIDTH / InputDclk);
            //计算得到最小DCLK频率
            double fMin = Math.Round(1.0 / (allUnitTime * 8.0) * 1000, 2);
            return fMin;
        }
        public virtual void SetReg13Bit7To6()
        {
            if (_receiverCard == null || Registers == null || Registers.Count <= 0)
                return;
            // Rebuilds the refresh count from bit 7 of register 13 (worth 128) and bits 6-0 of
            // register 1, plus one, so it ranges from 1 to 256. SetGclkNumLinesMaxVal later reads
            // the register 17 bits written below.
            int RefNumPerVs = (int)UIntOperation.GetBitsValue(Registers[13].R, 7, 7) * (0x80) + (int)UIntOperation.GetBitsValue(Registers[1].R, 6, 0) + 1;
            // Writes bits 7-6 of register 17 according to K_MAXGRP, and leaves them untouched for
            // any other K_MAXGRP value. With K_MAXGRP 3 and 100 refreshes, the value written is 1.
            switch (_chipSetting.K_MAXGRP)
            {
                case 0:
                case 1:
                    //GRP=0
                    SaveValueToReceiverAndRegisters(17, 7, 6, 3);
                    break;
                case 2:
                    //GRP=1
                    SaveValueToReceiverAndRegisters(17, 7, 6, RefNumPerVs > 64 ? (byte)2 : (byte)3);
                    break;
                case 3:
                    //GRP=2
                    byte value;
                    if(RefNumPerVs > 128)
                    {
                        value = 0;
                    }
                    else if (RefNumPerVs > 64)
                    {
                        value = 1;
                    }
                    else if (RefNumPerVs > 32)
                    {
                        value = 2;
                    }
                    else
                    {
                        value = 3; 
                    }
                    SaveValueToReceiverAndRegisters(17, 7, 6, value);
                    break;
            }
        }
        public virtual void SetNUmerHighGrayIndependentRefresh()
        {
            if (_receiverCard == null || Registers == null || Registers.Count <= 0)
                return;

            // Chooses the refresh count that SaveRefreshRate stores, based on the mode code in
            // bits 7-6 of register 10.
            if (this.HighGrayDataRegAndReceiver == 2 || this.HighGrayDataRegAndReceiver == 0)
            {
                SaveRefreshRate((int)_receiverCard.ConstData.CapabilityParam.RefNumPerVs);
                this.NUmerHighGrayIndependentRefresh = (int)_receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            }
            else if (this.HighGrayDataRegAndReceiver == 3)
            {
                SaveRefreshRate(this.NUmerHighGrayIndependentRefresh);
            }

            else
            {
                // Low-gray high-refresh mode divides RefNumPerVs by the rate code in bits 3-1 of
                // register 15 plus one: 64 with code 3 gives 16. The property is then updated too,
                // and its setter writes register 10 only in code 3.
                SaveRefreshRate((int)(_receiverCard.ConstData.CapabilityParam.RefNumPerVs / (UIntOperation.GetBitsValue(Registers[15].R, 3, 1) + 1)));
                this.NUmerHighGrayIndependentRefresh = (int)(_receiverCard.ConstData.CapabilityParam.RefNumPerVs / (UIntOperation.GetBitsValue(Registers[15].R, 3, 1) + 1));
            }
        }
        int GetMaxGRPRef()
        {
            // K_MAXGRP 3 allows 256, K_MAXGRP 0 allows 64, and every other value allows 128.
            int grpref = _chipSetting.K_MAXGRP == 3 ? 256 : 128;
            grpref = _chipSetting.K_MAXGRP == 0 ? 64 : grpref;
            return grpref;
        }

        /// <summary>
        /// 根据GCLK时钟计算PLL调整值
        /// </summary>
        public void SetGclkClockToPLLjust()
        {
            // The thresholds are inclusive upper bounds. A GclkClock of 45 falls in the third band
            // and sets 2, which the setter writes into bits 5-4 of register 20.
            if (GclkClock <= 20)
                PLLAdjust = 0;
            else if (GclkClock <= 40)
                PLLAdjust = 1;
            else if (GclkClock <= 50)
                PLLAdjust = 2;
            else
                PLLAdjust = 3;
        }

        private void SetCapabilityParamVisibility()
        {
            NovaCheckBox control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("PWMModeEnable", FreqyencyGroupEnum.Three) as NovaCheckBox;
            if (control != null)
            {
                // The PWM check box shows only when K_OPTSEL is 1, the same flag SavePWMModeEnable
                // checks before writing. Hidden keeps the control's layout space, unlike the
                // Collapsed used for the decode fields.
                control.Visibility = this._chipSetting.K_OPTSEL == 1 ? Visibility.Visible : Visibility.Hidden;
            }

            NovaNumberField control1 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("PLLN", FreqyencyGroupEnum.Three) as NovaNumberField;
            if (control1 != null)
            {
                // K_MAXDIV caps PLLN, and the field is hidden when K_MAXDIV is 1 or less.
                NovaNumFiledControlOperation.SetControlMaxValue(control1, _chipSetting.K_MAXDIV);
                control1.Visibility = _chipSetting.K_MAXDIV <= 1 ? Visibility.Hidden : Visibility.Visible;
            }
            NovaComboBox pLLColumnsBox = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("PLLM", FreqyencyGroupEnum.Three) as NovaComboBox;
            if (pLLColumnsBox != null)
            {
                pLLColumnsBox.Visibility = _chipSetting.K_MAXMUL <= 1 ? Visibility.Hidden : Visibility.Visible;
            }

            NovaComboBox control2 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("DrivedDclkMode", FreqyencyGroupEnum.Three) as NovaComboBox;
            if (control2 != null)
            {
                // The mode box hides exactly when InitDrivedDclkModeList would offer a single
                // mode, which happens when only SDR or only DDR is supported.
                control2.Visibility = (_chipSetting.K_SDR == 1 && _chipSetting.K_DDR == 0 && _chipSetting.K_QDR == 0) || (_chipSetting.K_SDR == 0 && _chipSetting.K_DDR == 1 && _chipSetting.K_QDR == 0)
                ? Visibility.Hidden : Visibility.Visible;
            }
            //控制Gamma优化等级的可见性（如果不支持的芯片直接隐藏，不显示给用户看）
            NovaComboBox control3 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("GrayOptGrade", FreqyencyGroupEnum.Three) as NovaComboBox;
            if (control3 != null)
            {
                control3.Visibility = _chipSetting.K_MAXOPT == 0 ? Visibility.Hidden : Visibility.Visible;
            }
        }

        public void SetHighGrayControlStatus()
        {
            if (Registers == null || Registers.Count <= 0) return;
            // The mode code in bits 7-6 of register 10 drives the controls: the count field is
            // editable only at code 3, and the low-gray rate combo is visible only at code 1.
            uint val = UIntOperation.GetBitsValue(Registers[10].R, 7, 6);

            NovaComboBox control1 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("HighGrayDataIndependentRefresh", FreqyencyGroupEnum.Three) as NovaComboBox;
            NovaNumberField control2 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("NUmerHighGrayIndependentRefresh", FreqyencyGroupEnum.Three) as NovaNumberField;
            NovaComboBox control3 = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("LowGrayHighRefRate", FreqyencyGroupEnum.Three) as NovaComboBox;
            if (control1 == null || control2 == null || control3 == null || Registers == null || Registers.Count <= 0) return;
            control2.IsEnabled = val == 3;
            control3.Visibility = val == 1 ? Visibility.Visible : Visibility.Hidden;
        }

        private void SetDecodeParamVisibility()
        {
            Common.Controls.NovaNumberField CtrEndPoint_Control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField;//数据尾占位
            Common.Controls.NovaNumberField RowChangPoint_Control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField;//新行换行位
            Common.Controls.NovaNumberField RowBlankingTime_Control = Nova.PDLayer.Plugins.ChipCommon.Helper.ExpandHelper.FindFrequencyControl("RowBlankingTime", FreqyencyGroupEnum.Three) as Common.Controls.NovaNumberField;//到下行开始时间
            if (CtrEndPoint_Control != null)
            {
                // Collapsed removes the field from layout entirely when its flag is false.
                CtrEndPoint_Control.Visibility = CtrEndPointVisibility == true ? Visibility.Visible : Visibility.Collapsed;

            }
            if (RowChangPoint_Control != null)
            {
                RowChangPoint_Control.Visibility = RowChangPointVisibility == true ? Visibility.Visible : Visibility.Collapsed;

            }
            if (RowBlankingTime_Control != null)
            {
                RowBlankingTime_Control.Visibility = RowBlankingTimeVisibility == true ? Visibility.Visible : Visibility.Collapsed;

            }
        }

        #region 数据初始化
        public override void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            // Registers and FrequencyModel are stored before anything else, because every step
            // below reads them.
            Registers = regs;
            FrequencyModel = frequencyModel;
            if (isFirst)
            {
                // On a first call, the refresh count is pushed into the registers before the lists
                // are built. The DCLK mode list is built before the frequency list, which reads
                // the chosen mode.
                InitRefreshNumPerVs();
                InitDrivedDclkModeList();
                InitDclkItemList();
                InitDclkPhaseItemList();
                InitHighGrayDataIndependentRefresh_ItemSource();
                InitGrayOptGrade();
                InitPLLMItemSourse();
                InitLowGrayHighRefList();
            }
            // The remaining steps run on every call: rebuild the high-gray list, load register
            // values into the properties (their setters write back and recalculate), rebuild
            // translated lists with sending paused, recalculate, and build the PLLM list only if
            // it is still empty.
            InitHighGrayDataIndependentRefresh_ItemSource();
            UpdateReceiverCardToUIParam();
            UpdateSwitchLanguage();
            UpdateCapability();
            InitPLLMItemSourse();
        }

        private void InitRefreshNumPerVs()
        {
            if (_receiverCard == null)
                return;
            // The count is cast to byte, then stored minus one across bit 7 of register 13 and
            // bits 6-0 of register 1. For example, 100 becomes 99, giving 0 and 99.
            byte tempRefNumPerVs = (byte)_receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            SaveValueToReceiverAndRegisters(13, 7, 7, (byte)(((tempRefNumPerVs - 1) >> 7)));
            SaveValueToReceiverAndRegisters(1, 6, 0, (byte)(((tempRefNumPerVs - 1) & 0x7f)));
        }

        /// <summary>
        /// 初始化DCLK频率数据
        /// </summary>
        private void InitDclkItemList()
        {
            //Dclk模式为沿方式：2=双沿; 4 = 四分频（DCLK模式引起的倍数变化）
            //DclkClock 频率初始化
            DclkClock_ItemSourse.Clear();
            // Dividers run from 64 down to 4, so the list starts at the lowest frequency. Each Key
            // is the divider and each Value is the frequency text.
            byte min = 0x04;
            byte max = 0x40;
            List<KeyAndValue> dclkClockItemSourse = new List<KeyAndValue>();
            List<string> list = new List<string>();
            for (int i = max; i >= min; i--)
            {
                float rate;
                if (drivedDclkMode.Key == 0)
                {
                    rate = 1.0f;
                }
                else if (drivedDclkMode.Key == 1)
                {
                    rate = 2.0f;
                }
                else
                {
                    rate = 4.0f;
                }
                // The frequency is 125 / (divider * rate), where the rate is 1, 2 or 4 from the
                // mode key. With rate 1, divider 10 gives '12.50'.
                float val = 125.0f / (i * rate);
                string str = val.ToString("f2");
                // Entries whose two-decimal text repeats are skipped, so the larger divider is
                // kept. With rate 4, dividers 63 and 62 both give '0.50', so 62 is left out.
                if (!list.Contains(str))
                {
                    dclkClockItemSourse.Add(
                    new KeyAndValue()
                    {
                        Key = i,
                        Value = str,
                        DispalyName = str + " MHz"
                    });
                    list.Add(str);
                }

            }
            // A new collection replaces the cleared one, so bindings receive the full list through
            // one property notice.
            DclkClock_ItemSourse = new ObservableCollection<KeyAndValue>(dclkClockItemSourse);
        }

        private void InitDrivedDclkModeList()
        {
            if (_chipSetting == null) return;
            ObservableCollection<KeyAndValue> source;
            // The list follows the SDR, DDR and QDR flags; any other combination yields an empty
            // list.
            if (_chipSetting.K_SDR == 1 && _chipSetting.K_DDR == 1 && _chipSetting.K_QDR == 0)
                source = new ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value =0, DispalyName = LangStrResource.ModeBase.GetLangStrEx("单沿", "chip_SingleEdge") }, new KeyAndValue() { Key = 1, Value =1, DispalyName = LangStrResource.ModeBase.GetLangStrEx("双沿", "chip_DoubleEdge") } };
            else if (_chipSetting.K_SDR == 1 && _chipSetting.K_DDR == 1 && _chipSetting.K_QDR == 1)
                source = new ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value =0, DispalyName = LangStrResource.ModeBase.GetLangStrEx("单沿", "chip_SingleEdge") }, new KeyAndValue() { Key = 1, Value =1, DispalyName = LangStrResource.ModeBase.GetLangStrEx("双沿", "chip_DoubleEdge") }, new KeyAndValue() { Key = 2, Value =2, DispalyName = LangStrResource.ModeBase.GetLangStrEx("四分频", "chip_FourEdge") } };
            else if (_chipSetting.K_SDR == 1 && _chipSetting.K_DDR == 0 && _chipSetting.K_QDR == 0)
                source = new ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value =0, DispalyName = LangStrResource.ModeBase.GetLangStrEx("单沿", "chip_SingleEdge") } };
            else if (_chipSetting.K_SDR == 0 && _chipSetting.K_DDR == 1 && _chipSetting.K_QDR == 0)
                source = new ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 1, Value =1, DispalyName = LangStrResource.ModeBase.GetLangStrEx("双沿", "chip_DoubleEdge") } };
            else source = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>();
            DrivedDclkMode_ItemSourse = new ObservableCollection<KeyAndValue>(source);
            // With no mode chosen yet, the first entry is taken. Otherwise the mode is reread from
            // bits 15-14 of register 11's V value, and it is null if the list lacks that key. The
            // field is set directly, so nothing is saved.
            if (drivedDclkMode == null && Registers != null && Registers.Count != 0)
            {
                drivedDclkMode = DrivedDclkMode_ItemSourse[0];
            }
            else if (Registers != null && Registers.Count != 0)
            {
                uint key = UIntOperation.GetBitsValue(Registers[11].V, 15, 14);
                drivedDclkMode = DrivedDclkMode_ItemSourse.FirstOrDefault(r => r.Key == key);
            }
            RaisePropertyChanged(() => DrivedDclkMode);
        }
        private void InitDclkPhaseItemList()
        {
            if (_receiverCard == null) return;
            DclkPhase_ItemSourse.Clear();
            List<int> list = new List<int>();
            // Phases run from 0 to DclkUnitCycle inclusive, so a cycle of 10 gives 11 entries.
            for (int i = 0; i <= _receiverCard.ConstData.CapabilityParam.DclkUnitCycle; i++)
            {
                list.Add(i);
            }

            DclkPhase_ItemSourse = new System.Collections.ObjectModel.ObservableCollection<int>(list);
        }

        private void InitPhaseControl()
        {
            if (_receiverCard == null)
                return;
            ObservableCollection<int> phaseCollection = new ObservableCollection<int>();

            // Here the bound is exclusive, 0 to DclkUnitCycle - 1. If CapabilityParam is null, the
            // lifted comparison is false and the list stays empty.
            for (byte i = 0x00; i < _receiverCard.ConstData.CapabilityParam?.DclkUnitCycle; i++)
            {
                phaseCollection.Add(i);
            }
            DclkPhase_ItemSourse = new ObservableCollection<int>(phaseCollection);
            RaisePropertyChanged(() => DclkPhase_ItemSourse);
        }

        public void InitHighGrayDataIndependentRefresh_ItemSource()
        {

            HighGrayDataIndependentRefresh_ItemSourse.Clear();
            ObservableCollection<KeyAndValue> source;
            // Each K_DISP_MODE gets its own set of entries, but a given key always carries the
            // same Value. This lets HighGrayIndependentRefreshChanged map keys to register codes.
            if (_chipSetting.K_DISP_MODE == 0)
            {
                source = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value = "SynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("通用帧同步", "chip_GenFrameSynchronousMode") },
            new KeyAndValue() { Key = 1, Value = "AsynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("高灰刷新异步", "chip_HighGrayAsynchronousMode1") } };
            }
            else if (_chipSetting.K_DISP_MODE == 1)
            {
                source = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value = "SynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("通用帧同步", "chip_GenFrameSynchronousMode") },
            new KeyAndValue() { Key = 1, Value = "AsynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("高灰刷新异步", "chip_HighGrayAsynchronousMode1") },    
            new KeyAndValue() { Key = 2, Value = "HighRefModeLab", DispalyName = LangStrResource.ModeBase.GetLangStrEx("低灰高刷", "chipF_LowGrayHighRefMode1") } };
            }
            else if (_chipSetting.K_DISP_MODE == 3)
            {
                source = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value = "SynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("通用帧同步", "chip_GenFrameSynchronousMode") },
            new KeyAndValue() {Key = 2, Value = "HighRefModeLab", DispalyName = LangStrResource.ModeBase.GetLangStrEx("低灰高刷", "chipF_LowGrayHighRefMode1") },
            new KeyAndValue() {Key = 3, Value = "HighIndependentRefMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("高灰独立刷新同步", "chip_IndependtHighGraySyncMode") } };
            }
            else
            {
                source = new System.Collections.ObjectModel.ObservableCollection<KeyAndValue>() { new KeyAndValue() { Key = 0, Value = "SynMode", DispalyName = LangStrResource.ModeBase.GetLangStrEx("通用帧同步", "chip_GenFrameSynchronousMode") },
            new KeyAndValue() { Key = 2, Value = "HighRefModeLab", DispalyName = LangStrResource.ModeBase.GetLangStrEx("低灰高刷", "chipF_LowGrayHighRefMode1") } };

            }
            HighGrayDataIndependentRefresh_ItemSourse = new ObservableCollection<KeyAndValue>(source);
            int val = 0;
            // With an empty register list the code is taken as 0, which selects the first entry.
            if (Registers.Count > 0)
            {
                val = (int)UIntOperation.GetBitsValue(Registers[10].R, 7, 6);
            }

            if (_chipSetting.K_DISP_MODE == 0)
            {
                // Only code 3 selects the asynchronous entry, key 1; every other code falls back
                // to the synchronous entry.
                switch (val)
                {
                    case 0:
                    case 2:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                    case 3:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[1];
                        break;
                    default:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                }
            }
            else if (_chipSetting.K_DISP_MODE == 1)
            {
                // Code 1 selects key 2, code 3 selects key 1, and any other code selects key 0.
                switch (val)
                {
                    case 1:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[2];
                        break;
                    case 0:
                    case 2:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                    case 3:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[1];
                        break;
                    default:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                }
            }
            else if(_chipSetting.K_DISP_MODE == 3)
            {
                // Codes 0, 1 and 2 select the entries in order, keys 0, 2 and 3, which inverts
                // ConvertDisplayModeToRegisterValue.
                switch (val)
                {
                    case 0:/*通用帧*/
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                    case 1:/*低灰高刷*/
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[1];
                        break;
                    case 2:/*高灰独立刷新同步*/
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[2];
                        break;
                    default:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                }
            }
            else
            {
                // Code 1 selects key 2, and any other code selects key 0.
                switch (val)
                {
                    case 1:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[1];
                        break;
                    case 0:
                    case 2:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                    default:
                        _highGrayDataIndependentRefresh = HighGrayDataIndependentRefresh_ItemSourse[0];
                        break;
                }
            }
            // The field was set without its setter, so only this notice runs; there is no register
            // write and no recalculation.
            RaisePropertyChanged(() => HighGrayDataIndependentRefresh);

        }

        /// <summary>
        /// 初始化Gamma优化等级数据
        /// </summary>
        private void InitGrayOptGrade()
        {
            if (_receiverCard == null) return;
            int ChipID = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
            byte DriverTypePro = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;
            GrayOptGrade_ItemSourse.Clear();
            List<int> list = new List<int>();
            // Levels 0 to K_MAXOPT are offered. Level 3 is added only when K_MAXOPT is 2, bit 7 of
            // register 16 is set, and the first module is not the DP3370SID type with
            // DriverTypePro 1, which gives 0, 1, 2, 3.
            for (int i = 0; i <= _chipSetting.K_MAXOPT; i++)
            {
                list.Add(i);
            }
            //3370D4和3370q5以上支持2等级优化 
            if (_chipSetting.K_MAXOPT == 2 && (UIntOperation.GetBitsValue(Registers[16].R, 7, 7)) == 1 && (ChipID != DP3370SID || DriverTypePro != 1))
            {
                list.Add(3);
            }
            GrayOptGrade_ItemSourse = new ObservableCollection<int>(list);
        }
        /// <summary>
        /// 初始化 PLLM 下拉列表
        /// </summary>
        public virtual void InitPLLMItemSourse()
        {
            // A non-empty list is kept, so the list is built once and later calls from Init do not
            // rebuild it.
            if (PLLM_ItemSourse != null && PLLM_ItemSourse.Any())
                return;
            List<int> list = new List<int>();
            for (int i = 1; i <= _chipSetting.K_MAXMUL; i++)
            {
                list.Add(i);
            }

            PLLM_ItemSourse = new ObservableCollection<int>(list);
        }

        public void InitLowGrayHighRefList()
        {
            LowGrayHighRefRate_ItemSourse.Clear();
            List<int> list = new List<int>();
            // The values 1 to 8 match the 3-bit field in register 15, which stores the rate minus
            // one.
            for (int i = 1; i <= 8; i++)
            {
                list.Add(i);
            }
            LowGrayHighRefRate_ItemSourse = new ObservableCollection<int>(list);
        }
        #endregion

        #region //更新到界面

        /// <summary>
        /// 更新Dclk值,和下拉框内容
        /// </summary>
        private void UpdateDclkClock()
        {
            if (_receiverCard == null) return;
            // Selects the frequency whose divider equals the card's DclkUnitCycle, falling back to
            // divider 10. Going through the setter saves the cycle and rebuilds the phase list.
            KeyAndValue o = DclkClock_ItemSourse.FirstOrDefault(item => item.Key == _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
            if (o != null)
            {
                DclkClock = o;
            }
            else
            {
                DclkClock = DclkClock_ItemSourse.FirstOrDefault(x => x.Key == 10);
            }
        }

        private void UpdatePhaseControl()
        {
            if (_receiverCard == null) return;

            // A phase that is not in the current list becomes 0 through the setter. The clock
            // update that follows rebuilds the list and clamps the phase again.
            DclkPhase = (int)_receiverCard.ConstData.CapabilityParam.DclkPhase;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateDutyControl()
        {
            if (Registers == null || Registers.Count <= 0)
                return;
            // Bits 6-0 give a value from 0 to 127, and the setter writes it back only when it
            // differs.
            DclkDuty = (int)(UIntOperation.GetBitsValue(Registers[0].V, 6, 0));
        }

        private void UpdateDclkPhaseSourceAndValue()
        {
            // Runs only when the phase list length differs from the divider, and edits the
            // existing collection in place to hold exactly 0 to Key - 1. With Key 8 and phases 0
            // to 10, values 8 to 10 are removed and a phase of 9 moves to 7.
            if (DclkClock != null && DclkPhase_ItemSourse.Count != DclkClock.Key)
            {
                List<int> phaseCollection = new List<int>();
                for (int i = 0; i < DclkClock.Key; i++)
                {
                    phaseCollection.Add(i);
                    if (!DclkPhase_ItemSourse.Contains(i)) DclkPhase_ItemSourse.Add(i);
                }
                for (int i = DclkPhase_ItemSourse.Count - 1; i >= 0; i--)
                {
                    if (!phaseCollection.Contains(i)) DclkPhase_ItemSourse.Remove(i);
                }
                if (!DclkPhase_ItemSourse.Contains(_dclkPhase))
                {
                    DclkPhase = DclkPhase_ItemSourse.LastOrDefault();
                    RaisePropertyChanged(() => DclkPhase);
                }
            }
        }

        /// <summary>
        /// 更新移位时钟延长行数
        /// </summary>
        private void UpdateLineGclkNum()
        {
            if (Registers == null) return;
            // Inverse of SaveLineGclkNum: bits 7-5 of register 22 are worth 256 each, bit 3 of
            // register 18 is worth 128, and bits 6-0 of register 2 add the rest, plus one. Fields
            // of 1, 0 and 43 give 256 + 43 + 1 = 300.
            GclkNumLines = (int)(UIntOperation.GetBitsValue(Registers[22].R, 7, 5)) * (0x1 << 8) + (int)(UIntOperation.GetBitsValue(Registers[18].R, 3, 3)) * (0x1 << 7) + (int)(UIntOperation.GetBitsValue(Registers[2].R, 6, 0)) + 1;
        }

        /// <summary>
        /// 更新Gamma优化等级值,和下拉框内容
        /// </summary>
        public virtual void UpdateGrayOptGrade()
        {
            if (_receiverCard == null || _chipSetting == null || Registers == null || Registers.Count == 0)
                return;
            // K_GAMMAOPT 1 or 3 reads the grade from bit 7 of register 16, the bit PWMModeEnable
            // also uses. K_GAMMAOPT 2 reads bits 3-2 of register 22, and any other value gives 0.
            // The field bypasses the setter, so nothing is saved.
            if (_chipSetting.K_GAMMAOPT == 1 || _chipSetting.K_GAMMAOPT == 3)
                _grayOptGrade = (int)UIntOperation.GetBitsValue(Registers[16].R, 7, 7);
            else if (_chipSetting.K_GAMMAOPT == 2)
                _grayOptGrade = (int)UIntOperation.GetBitsValue(Registers[22].R, 3, 2);
            else
                _grayOptGrade = 0;
            RaisePropertyChanged(() => GrayOptGrade);
        }

        /// <summary>
        /// 更新GCLK频率系数对应参数
        /// </summary>
        private void UpdateGclkFrequencyCoefficient()
        {
            if (Registers == null) return;
            // Inverse of SaveGclkFrequencyCoefficient. When the value differs, the setter writes
            // it back and recalculates.
            PLLN = (int)UIntOperation.GetBitsValue(Registers[20].R, 2, 0) + ((int)UIntOperation.GetBitsValue(Registers[29].R, 6, 6) << 3) + 1;
        }

        /// <summary>
        /// 更新PLLM值,和下拉框内容
        /// </summary>
        private void UpdatePLLM()
        {
            if (Registers == null || _chipSetting == null) return;
            // Uses the same layouts as SavePLLM. With K_MUL not 0 and PLLM 6, bits 1-0 of register
            // 4 hold 1, bit 0 of register 18 holds 1 and bit 7 of register 29 holds 0, read back
            // as 1 + 4 + 0 + 1 = 6.
            if (_chipSetting.K_MUL == 0)
                PLLM = (int)UIntOperation.GetBitsValue(Registers[4].R, 2, 0) + ((int)UIntOperation.GetBitsValue(Registers[29].R, 7, 7) << 3) + 1; 
            else
                PLLM = (int)UIntOperation.GetBitsValue(Registers[4].R, 1, 0) + ((int)UIntOperation.GetBitsValue(Registers[18].R, 0, 0) << 2) + ((int)UIntOperation.GetBitsValue(Registers[29].R, 7, 7) << 3) + 1; 
        }

        /// <summary>
        /// 更新GCLK PLLM参数
        /// </summary>
        private void UpdatePLLAdjust()
        {
            if (Registers == null) return;
            PLLAdjust = (int)UIntOperation.GetBitsValue(Registers[20].R, 5, 4);
        }

        /// <summary>
        /// 更新PWM Mode的使能状态
        /// </summary>
        private void UpdatePWMModeEnable()
        {
            if (Registers == null) return;
            // Going through the setter rebuilds the gray optimisation list and reselects the grade
            // whenever the enable state changes.
            PWMModeEnable = UIntOperation.GetBitsValue(Registers[16].R, 7, 7) == 1;
        }

        /// <summary>
        /// 更新低灰高刷
        /// </summary>
        public virtual void UpdateLowGrayHighRefRate()
        {
            if (LowGrayHighRefRate_ItemSourse == null || LowGrayHighRefRate_ItemSourse.Count <= 0)
            {
                InitLowGrayHighRefList();
            }
            if (Registers == null || Registers.Count <= 0)
                return;
            // Bits 3-1 plus one span 1 to 8, and all of these are in the list, so the lookup does
            // not fall back to 0.
            LowGrayHighRefRate = LowGrayHighRefRate_ItemSourse.FirstOrDefault(item => item == (int)(UIntOperation.GetBitsValue(Registers[15].R, 3, 1) + 1));
            RaisePropertyChanged(() => LowGrayHighRefRate);
        }

        private void UpdateNumerHighGrayRefresh()
        {
            if (_receiverCard == null || Registers == null || Registers.Count <= 0)
                return;
            // In code 3 the count comes from bits 8-0 of register 10's V value. Otherwise it
            // equals the refresh count decoded from registers 13 and 1.
            if (UIntOperation.GetBitsValue(Registers[10].R, 7, 6) == 0x03)
            {
                NUmerHighGrayIndependentRefresh = (int)UIntOperation.GetBitsValue(Registers[10].V, 8, 0);
            }
            else
            {
                NUmerHighGrayIndependentRefresh = (int)UIntOperation.GetBitsValue(Registers[13].R, 7, 7) * (0x80) + (int)UIntOperation.GetBitsValue(Registers[1].R, 6, 0) + 1;
            }
        }
        #endregion

        #region 存储到ReceiverCard 和寄存器

        /// <summary>
        /// 保存Dclk频率到ReceiverCard
        /// </summary>
        private void SaveDclkClock()
        {
            if (DclkClock == null || _receiverCard == null) return;
            // The divider becomes the card's DclkUnitCycle, which the phase range and the duty
            // calculation read.
            _receiverCard.ConstData.CapabilityParam.DclkUnitCycle = (uint)DclkClock.Key;
        }
        /// <summary>
        /// Dclk相位可更改时，检查Dclk的值是否还在可用范围内
        /// </summary>
        private void UpdateDclkPhase()
        {
            // Keeps the current phase, rebuilds the list as 0 to DclkUnitCycle - 1, then picks a
            // phase inside it. Shrinking the cycle from 16 to 8 with phase 12 restores the card's
            // phase if it is below 8, and otherwise takes the last entry, 7.
            int tempDclkPhase = DclkPhase;
            InitPhaseControl();
            if (tempDclkPhase >= _receiverCard.ConstData.CapabilityParam.DclkUnitCycle)
            {
                //在可用范围就恢复到下位机相位
                if (_receiverCard.ConstData.CapabilityParam.DclkPhase < _receiverCard.ConstData.CapabilityParam.DclkUnitCycle)
                {
                    DclkPhase = (int)_receiverCard.ConstData.CapabilityParam.DclkPhase;
                }
                else
                {
                    DclkPhase = DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1];
                }
            }
            else
            {
                DclkPhase = tempDclkPhase;//相位不可以更改就直接保存
            }            
        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveDclkDuty()
        {
            if (_receiverCard == null) return;
            // The duty goes into the V value only, and DclkHigh is truncated to an integer: a
            // cycle of 7 at 50 percent gives 3.
            SaveValueToReceiverAndRegisterVs(0, 6, 0, (byte)DclkDuty);
            _receiverCard.ConstData.CapabilityParam.DclkHighRatio = (uint)DclkDuty;
            _receiverCard.ConstData.CapabilityParam.DclkHigh = (uint)(_receiverCard.ConstData.CapabilityParam.DclkUnitCycle * DclkDuty / 100.0f);
        }

        /// <summary>
        /// 保存Dclk相位到ReceiverCard
        /// </summary>
        private void SaveDclkPhase()
        {
            if (_receiverCard == null) return;
            _receiverCard.ConstData.CapabilityParam.DclkPhase = (uint)_dclkPhase;
        }

        /// <summary>
        /// 存储毫秒Gclk时钟
        /// </summary>
        private void SaveGclk()
        {
            if (_receiverCard == null || DclkClock == null) return;
            // Both values come from the current selections; when DclkClock is null, the card is
            // left untouched.
            _receiverCard.ConstData.CapabilityParam.GclkUnitCycle = (uint)DclkClock.Key;
            _receiverCard.ConstData.CapabilityParam.TargetGclk = (float)_gclkClock;
        }

        /// <summary>
        /// 保存DCLK模式
        /// </summary>
        private void SaveDrivedDclkModeList()
        {
            if (_receiverCard == null || Registers == null || Registers.Count == 0)
                return;
            // Only the V value changes; the R, G and B channels keep their contents.
            _receiverCard.ConstData.ChipRegisterGroups[11].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[11].VRed, 15, 14, (byte)DrivedDclkMode.Key); ;
            Registers[11].V = UIntOperation.SetBitsValue(Registers[11].V, 15, 14, (byte)DrivedDclkMode.Key);
        }
        /// <summary>
        /// 存储GCLK , LINE行数
        /// </summary>
        private void SaveLineGclkNum()
        {
            if (_receiverCard == null) return;
            // Stores the line count minus one as 7 + 1 + 3 bits. A count of 300 becomes 299,
            // giving 43 in register 2, 0 in register 18 and 1 in register 22.
            SaveValueToReceiverAndRegisters(2, 6, 0, (byte)((GclkNumLines -1) & 0x007F));
            SaveValueToReceiverAndRegisters(18, 3, 3, (byte)(((GclkNumLines-1) >> 7) & 0x01));
            SaveValueToReceiverAndRegisters(22, 7, 5, (byte)(((GclkNumLines-1) >> 8) & 0x07));
        }

        /// <summary>
        /// 保存GCLK频率系数
        /// </summary>
        /// <param name="GclkFrequency"></param>
        private void SaveGclkFrequencyCoefficient(byte GclkFrequency)
        {
            if (_receiverCard == null || _chipSetting == null) return;
            // The low three bits go to register 20, and bit 3 goes to bit 6 of register 29.
            SaveValueToReceiverAndRegisters(20, 2, 0, (byte)(GclkFrequency & 0x7));
            SaveValueToReceiverAndRegisters(29, 6, 6, (byte)(GclkFrequency >> 3));
        }

        /// <summary>
        /// 保存PLLM参数
        /// </summary>
        /// <param name="PLLM"></param>
        private void SavePLLM(byte PLLM)
        {
            if (_receiverCard == null || _chipSetting == null) return;
            // K_MUL 0 uses a 3-bit field in register 4 plus bit 7 of register 29. Any other K_MUL
            // uses a 2-bit field in register 4, bit 0 of register 18 and bit 7 of register 29.
            if (_chipSetting.K_MUL == 0)
            {
                SaveValueToReceiverAndRegisters(4, 2, 0, (byte)(PLLM & 0x7));
                SaveValueToReceiverAndRegisters(29, 7, 7, (byte)(PLLM >> 3));
            }
            else
            {
                SaveValueToReceiverAndRegisters(4, 1, 0, (byte)(PLLM & 0x3));
                SaveValueToReceiverAndRegisters(18, 0, 0, (byte)(PLLM >> 2));
                SaveValueToReceiverAndRegisters(29, 7, 7, (byte)(PLLM >> 3));
            }           
        }

        /// <summary>
        /// 保存PLL参数调节
        /// </summary>
        private void SavePLLAdjust()
        {
            if (_receiverCard == null) return;
            SaveValueToReceiverAndRegisters(20, 5, 4, (byte)PLLAdjust);
        }
        /// <summary>
        /// 存储Gamma优化等级
        /// </summary>
        public virtual void SaveGrayOptGrade()
        {
            if (_receiverCard == null || _chipSetting == null || Registers == null || Registers.Count == 0)
                return;
            // The grade goes to the bit chosen by K_GAMMAOPT, and in every case also into bits 1-0
            // of register 5's V value.
            if (_chipSetting.K_GAMMAOPT == 1 || _chipSetting.K_GAMMAOPT == 3)
                SaveValueToReceiverAndRegisters(16, 7, 7, (byte)_grayOptGrade);
            else if (_chipSetting.K_GAMMAOPT == 2)
                SaveValueToReceiverAndRegisters(22, 3, 2, (byte)_grayOptGrade);
            _receiverCard.ConstData.ChipRegisterGroups[5].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[5].VRed, 1, 0, (uint)_grayOptGrade);
            Registers[5].V = UIntOperation.SetBitsValue(Registers[5].V, 1, 0, (uint)_grayOptGrade);
        }

        /// <summary>
        /// 保存PWM Mode的使能状态
        /// </summary>
        private void SavePWMModeEnable()
        {
            if (_receiverCard == null) return;
            // With K_OPTSEL other than 1, the enable state is kept only in the property.
            if (_chipSetting.K_OPTSEL == 1)
                SaveValueToReceiverAndRegisters(16, 7, 7, PWMModeEnable ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// 保存低灰高刷
        /// </summary>
        public virtual void SaveLowGrayHighRefRate()
        {
            if (_receiverCard == null || Registers == null || Registers.Count <= 0)
                return;
            // A rate of 1 writes 0, so the field holds 0 to 7.
            SaveValueToReceiverAndRegisters(15, 3, 1, (byte)(LowGrayHighRefRate - 1));
        }

        /// <summary>
        /// 保存刷新率
        /// </summary>
        public void SaveRefreshRate(int RefreshRate)
        {
            // Splits the count minus one: 200 becomes 199, putting 71 in bits 6-0 of register 1
            // and 1 in bit 7 of register 13. The decoding in SetReg13Bit7To6 gives back 128 + 71 +
            // 1 = 200.
            SaveValueToReceiverAndRegisters(1, 6, 0, (byte)((RefreshRate - 1) & 0x007F));
            SaveValueToReceiverAndRegisters(13, 7, 7, (byte)((RefreshRate - 1) >> 7));
        }

        #endregion
        #region 高低位参数赋值

        /// <summary>
        /// 参数赋值
        /// </summary>
        /// <param name="index">参数数组下的下标</param>
        /// <param name="index1">7-1</param>
        /// <param name="index2">6-0</param>
        /// <param name="value"></param>
        public void SaveValueToReceiverAndRegisters(int index, byte index1, byte index2, byte value)
        {
            // Writes the same bits into the red, green and blue channels of both the card group
            // and the local register. The local list is skipped when it is empty.
            if (_receiverCard == null)
                return;
            _receiverCard.ConstData.ChipRegisterGroups[index].Red = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[index].Red, index1, index2, value);
            _receiverCard.ConstData.ChipRegisterGroups[index].Green = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[index].Green, index1, index2, value);
            _receiverCard.ConstData.ChipRegisterGroups[index].Blue = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[index].Blue, index1, index2, value);
            if (Registers != null && Registers.Count > 0)
            {
                Registers[index].R = UIntOperation.SetBitsValue(Registers[index].R, index1, index2, value);
                Registers[index].G = UIntOperation.SetBitsValue(Registers[index].G, index1, index2, value);
                Registers[index].B = UIntOperation.SetBitsValue(Registers[index].B, index1, index2, value);
            }
        }
        /// <summary>
        /// 参数赋值
        /// </summary>
        /// <param name="index">参数数组下的下标</param>
        /// <param name="index1">7-1</param>
        /// <param name="index2">6-0</param>
        /// <param name="value"></param>
        public void SaveValueToReceiverAndRegisterVs(int index, byte index1, byte index2, byte value)
        {
            if (_receiverCard == null)
                return;
            // Variant for fields kept in the single V value rather than in the three colour
            // channels.
            _receiverCard.ConstData.ChipRegisterGroups[index].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[index].VRed, index1, index2, value);
            if (Registers != null && Registers.Count > 0)
            {
                Registers[index].V = UIntOperation.SetBitsValue(Registers[index].V, index1, index2, value);
            }
        }
        #endregion

        /// <summary>
        /// Mode code in bits 7-6 of register 10. HighGrayIndependentRefreshChanged writes it, while
        /// SetNUmerHighGrayIndependentRefresh and the refresh-count code read it.
        /// </summary>
        public byte HighGrayDataRegAndReceiver
        {
            get
            {
                // Reads the local list's R channel, so the code is taken from Registers, not from
                // the card.
                return (byte)UIntOperation.GetBitsValue(Registers[10].R, 7, 6);
            }
            set
            {
                // Writes the 2-bit code into all three channels on the card and, when the list is
                // present, into the local list.
                _receiverCard.ConstData.ChipRegisterGroups[10].Red = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[10].Red, 7, 6, value);
                _receiverCard.ConstData.ChipRegisterGroups[10].Green = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[10].Green, 7, 6, value);
                _receiverCard.ConstData.ChipRegisterGroups[10].Blue = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[10].Blue, 7, 6, value);
                if (Registers != null)
                {
                    Registers[10].R = UIntOperation.SetBitsValue(Registers[10].R, 7, 6, value);
                    Registers[10].G = UIntOperation.SetBitsValue(Registers[10].G, 7, 6, value);
                    Registers[10].B = UIntOperation.SetBitsValue(Registers[10].B, 7, 6, value);
                }
            }
        }


        /// <summary>
        /// 用于同步ReceiverCard.ConstData.CapabilityParam.RefNumPerVs到寄存器，供初始化使用
        /// </summary>
        /// <param name="receiverCard"></param>
        /// <param name="registers"></param>
        public virtual void SynRefNumPerVsToReg(ReceiverCard receiverCard, List<Register> registers)
        {
            if (receiverCard == null || receiverCard.ConstData == null)
                return;
            // Uses the same split as SaveRefreshRate, applied to the card and list passed in
            // rather than this instance's. The list is written only when it has more than 13
            // entries.
            int RefNumPerVs = (int)receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            receiverCard.ConstData.ChipRegisterGroups[13].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[13].Red, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
            receiverCard.ConstData.ChipRegisterGroups[13].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[13].Green, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
            receiverCard.ConstData.ChipRegisterGroups[13].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[13].Blue, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
            receiverCard.ConstData.ChipRegisterGroups[1].Red = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Red, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));
            receiverCard.ConstData.ChipRegisterGroups[1].Green = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Green, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));
            receiverCard.ConstData.ChipRegisterGroups[1].Blue = UIntOperation.SetBitsValue(receiverCard.ConstData.ChipRegisterGroups[1].Blue, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));

            if (registers != null && registers.Count > 13)
            {
                registers[13].R = UIntOperation.SetBitsValue(registers[13].R, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
                registers[13].G = UIntOperation.SetBitsValue(registers[13].G, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
                registers[13].B = UIntOperation.SetBitsValue(registers[13].B, 7, 7, (byte)(((RefNumPerVs - 1) >> 7)));
                registers[1].R = UIntOperation.SetBitsValue(registers[1].R, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));
                registers[1].G = UIntOperation.SetBitsValue(registers[1].G, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));
                registers[1].B = UIntOperation.SetBitsValue(registers[1].B, 6, 0, (byte)(((RefNumPerVs - 1) & 0x7f)));
            }
        }


        public override void UpdateReceiverCardToUIParam()
        {
            if (_receiverCard == null) return;
            // The phase is set before the clock because the DclkClock setter rebuilds and clamps
            // the phase list; UpdateDclkPhaseSourceAndValue then trims it to the divider. Many
            // setters called here also write back into the registers and recalculate when their
            // value changes.
            UpdatePhaseControl();
            UpdateDclkClock();
            UpdateDutyControl();
            UpdateDclkPhaseSourceAndValue();

            UpdateLineGclkNum();
            UpdateGclkFrequencyCoefficient();
            UpdatePLLM();
            UpdatePLLAdjust();
            UpdatePWMModeEnable();
            UpdateGrayOptGrade();
            UpdateNumerHighGrayRefresh();
            UpdateLowGrayHighRefRate();
            base.UpdateReceiverCardToUIParam();
        }

        public override void SaveUIParamToReceiverCard()
        {
            //存储DCLK相关参数
            SaveDclkClock();
            // Writes every UI value back. PLLN and PLLM are passed minus one to match their
            // register layouts.
            SaveDclkDuty();
            SaveDclkPhase();
            SaveDrivedDclkModeList();

            SaveLineGclkNum();
            SaveGclkFrequencyCoefficient((byte)(PLLN - 1));
            SavePLLM((byte)(PLLM - 1));
            SavePLLAdjust();
            SaveGrayOptGrade();
            SavePWMModeEnable();

            SaveGclk();
            SaveLowGrayHighRefRate();

            base.SaveUIParamToReceiverCard();
        }

        public override byte[] HeadToArray(int index)
        {
            // Returns a 16-byte zero buffer when no chip list exists or the selected chip does not
            // implement IChipCommon.
            if (_receiverCard.ChipList == null || _receiverCard.ChipList.Count == 0
                || _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] == null
                || !(_receiverCard.ChipList[_receiverCard.SelectChipModelIndex] is IChipCommon))
            {
                return new byte[16];
            }

            IChipCommon temp = (IChipCommon)_receiverCard.ChipList[_receiverCard.SelectChipModelIndex];
            byte[] messageByteConfig = new byte[16];
            // Splits the frequency into an integer part and hundredths: 59.94 gives 59 and 94.
            int Integer = (int)Math.Truncate(temp.FrequencyDefaults[index].FixedValue);
            int decimals = (int)Math.Round((temp.FrequencyDefaults[index].FixedValue - Math.Truncate(temp.FrequencyDefaults[index].FixedValue)) * 100);
            messageByteConfig[0] = (byte)Integer;
            messageByteConfig[1] = (byte)decimals;
            messageByteConfig[2] = 0x55;
            messageByteConfig[3] = 0xAA;
            // Byte 0 holds the low eight bits of the integer part and byte 4 the next eight, with
            // the fixed bytes 0x55 and 0xAA in between. For example, 300.5 gives 44, 50, 0x55,
            // 0xAA, 1, and the remaining bytes stay 0.
            messageByteConfig[4] = (byte)(Integer >> 8);
            return messageByteConfig;
        }
    }
}
