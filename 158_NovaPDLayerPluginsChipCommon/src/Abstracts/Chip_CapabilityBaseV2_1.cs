/*
 * Adds the display-clock (DCLK) settings, refresh rate and brightness efficiency to the chip
 * capability model, keeping bindable UI properties in step with the receiver card's
 * ConstData.CapabilityParam and with the register list. Update*UI methods pull card values into
 * the properties, and Save* methods push them back. Frequency must be handled before phase,
 * because choosing a clock writes DclkUnitCycle, which decides the phase choices. Choosing a clock
 * saves it, rebuilds the phase list, recalculates the capability and sends a CLK change
 * notification, in that order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ChipCommon.Enums;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using Nova.DMLayer.Object;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    ///     V2.1驱动芯片共有的能力参数
    /// </summary>
    public abstract class Chip_CapabilityBaseV2_1 : Chip_CapabilityBase
    {

        #region constructure

        protected Chip_CapabilityBaseV2_1()
        {
        }

        #endregion

        #region js object

        public List<Register> Registers { get; set; }

        #endregion

        #region const

        public AddFrequencyModel FrequencyModel { get; set; }

        #endregion

        #region member property

        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged.
        /// </summary>
        public virtual int RefreshRate
        {
            get { return _refreshRate; }
            set
            {
                _refreshRate = value;
                RaisePropertyChanged("RefreshRate");
            }
        }

        public decimal BrightEfficiency
        {
            get { return _brightEfficiency; }
            set
            {
                // Rounds to two decimals by formatting and parsing again, for example 1.236
                // becomes "1.24" and then 1.24, before sending the KT change notification.
                _brightEfficiency = (decimal) float.Parse(value.ToString("f2"));
                RaisePropertyChanged("BrightEfficiency");
                CapParamChangeComplete(ReceiverParamEnum.KT, MessengerToken.SmartCapabilityComplete);
            }
        }

        public virtual int Line1Col4Empty
        {
            get { return _line1Col4Empty; }
            set
            {
                if (_line1Col4Empty == value) return;
                _line1Col4Empty = value;
                RaisePropertyChanged("Line1Col4Empty");
            }
        }

        /// <summary>
        /// With Reuse, Json.NET fills the existing collection instead of assigning a new one, which
        /// is why the backing field starts as an empty collection.
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Reuse)]
        public ObservableCollection<KeyAndValue> DclkClock_ItemSourse
        {
            get { return _dclkClock_ItemSourse; }
            set
            {
                _dclkClock_ItemSourse = value;
                RaisePropertyChanged("DclkClock_ItemSourse");
            }
        }

        private ObservableCollection<KeyAndValue> _dclkClock_ItemSourse = new ObservableCollection<KeyAndValue>();

        public virtual KeyAndValue DclkClock
        {
            get { return _dclkClock; }
            set
            {
                // A null value is ignored, and the stored item is looked up by Key, so the
                // property holds the list's own instance, or null if no entry has that Key.
                if (value == null || DclkClock_ItemSourse == null) return;
                if(IsItemSourceNullOrEmpty(DclkClock_ItemSourse))
                    InitDclkItemList();
                _dclkClock = DclkClock_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                RaisePropertyChanged("DclkClock");
                // Saving writes the Key into DclkUnitCycle before the phase list is rebuilt from
                // that same value, so this order must stay.
                SaveDclkFreq();
                InitDclkPhaseItemList();
                UpdateCapability();
                //参数变化 通知发送 后续处理
                CapParamChangeComplete(ReceiverParamEnum.CLK, MessengerToken.SmartCapabilityComplete);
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


        public int DclkPhase
        {
            get { return _dclkPhase; }
            set
            {
                // Sets are ignored until InitDclkPhaseItemList has built the phase list.
                if (_dclkPhase == value 
                    || DclkPhase_ItemSourse == null)  return;
                _dclkPhase = value;
                RaisePropertyChanged("DclkPhase");
                SaveDclkPhase();
            }
        }

        public int DclkDuty
        {
            get { return _dclkDuty; }
            set
            {
                if (_dclkDuty == value) return;
                _dclkDuty = value;
                RaisePropertyChanged("DclkDuty");
                SaveDclkHighRatio();
            }
        }

        #endregion

        #region member method

        /// <summary>
        /// Each Key is a divisor from 64 down to 4, and the Value is 125 divided by it, to two
        /// decimals: Key 64 gives "1.95 MHz", Key 10 gives "12.50 MHz" and Key 4 gives "31.25 MHz".
        /// An entry whose rounded text has already appeared is skipped, so the larger divisor is
        /// kept.
        /// </summary>
        public virtual void InitDclkItemList()
        {
            // Clearing first empties the existing collection, which any holder of the old
            // reference also sees, before a new collection replaces it.
            DclkClock_ItemSourse.Clear();
            var min = (byte) 4;
            var max = (byte) 64;
            //去除相重复的值
            var itemList = new List<KeyAndValue>();
            var clockList = new List<string>();
            for (var i = max; i >= min; i--)
            {
                var clock = (float) 125/i;
                var clockStr = clock.ToString("f2");
                if (!clockList.Contains(clockStr))
                {
                    itemList.Add(new KeyAndValue
                    {
                        Key = i,
                        Value = clockStr,
                        DispalyName = clockStr + " MHz"
                    });
                    clockList.Add(clockStr);
                }
            }

            DclkClock_ItemSourse = new ObservableCollection<KeyAndValue>(itemList);
        }

        /// <summary>
        /// Offers phases 0 to DclkUnitCycle - 1, so a divisor of 10 gives phases 0 to 9.
        /// </summary>
        public virtual void InitDclkPhaseItemList()
        {
            if (_receiverCard == null) return;
            var itemSourceList = new List<int>();
            var dclkPhaseBefore = (int) _receiverCard.ConstData.CapabilityParam.DclkPhase;
            for (byte i = 0; i < _receiverCard.ConstData.CapabilityParam.DclkUnitCycle; i++)
            {
                itemSourceList.Add(i);
            }
            DclkPhase_ItemSourse = new ObservableCollection<int>(itemSourceList);
            // Clamps the card's stored phase to the last entry: with a unit cycle of 8, a stored
            // phase of 12 becomes 7.
            if (dclkPhaseBefore > DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1])
            {
                dclkPhaseBefore = DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1];
            }
            // Writes the backing field directly, so the card's DclkPhase is not saved here.
            _dclkPhase = DclkPhase_ItemSourse.FirstOrDefault(x => x == dclkPhaseBefore);
            RaisePropertyChanged("DclkPhase");
        }

        public virtual void UpdateDclkFreqUI()
        {
            if (_receiverCard == null) return;
            if (DclkClock_ItemSourse != null && DclkClock_ItemSourse.Count == 0)
                InitDclkItemList();
            // Matches the card's DclkUnitCycle against the divisor keys and falls back to Key 10
            // (12.50 MHz) when no entry has that key. Assigning through the setter saves the clock
            // and rebuilds the phase list.
            var result =
                DclkClock_ItemSourse.FirstOrDefault(
                    item => item.Key == _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
            if (result != null)
            {
                DclkClock = result;
            }
            else
            {
                DclkClock = DclkClock_ItemSourse.FirstOrDefault(x => x.Key == 10);
            }
        }

        public virtual void UpdateDclkPhaseUI()
        {
            if (_receiverCard == null) return;
            // Clamps to the current phase list, so UpdateDclkFreqUI must run first to rebuild that
            // list. The setter then saves the phase if it changed.
            var phase = (int) _receiverCard.ConstData.CapabilityParam.DclkPhase;
            if (!IsItemSourceNullOrEmpty(DclkPhase_ItemSourse)
                && phase > DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1])
                phase = DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1];
            DclkPhase = phase;
        }

        public virtual void UpdateDclkHighRatioUI()
        {
            if (_receiverCard == null || Registers == null || !(Registers.Count > 0)) return;
            // Reads the duty from the first register at the same position and width (8, 2) that
            // SaveDclkHighRatio writes.
            DclkDuty = (int) Registers[0].V.GetBitsValue(8, 2);
        }

        /// <summary>
        /// 保存时钟频率
        /// </summary>
        public virtual void SaveDclkFreq()
        {
            if (DclkClock == null || _receiverCard == null)
                return;
            _receiverCard.ConstData.CapabilityParam.DclkUnitCycle = (uint) DclkClock.Key;
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        public virtual void SaveDclkPhase()
        {
            if (_receiverCard == null) 
                return;
            _receiverCard.ConstData.CapabilityParam.DclkPhase = (uint) _dclkPhase;
        }

        /// <summary>
        /// 保存高占空比
        /// </summary>
        public virtual void SaveDclkHighRatio()
        {
            // Needs a non-empty register list even to store the ratio on the card.
            if (_receiverCard == null || Registers == null || !(Registers.Count > 0))
                return;
            _receiverCard.ConstData.CapabilityParam.DclkHighRatio = (uint) DclkDuty;
            //写寄存器
            WriteRegisterHelper.WriteRegister(Registers, RGBType.NONE, 0, 8, 2, (uint) DclkDuty);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.NONE, 0, 8, 2, (uint) DclkDuty);
            // Derives the high time from the unit cycle and the duty percentage, truncated by the
            // uint cast: 10 × 50 / 100 gives 5, and 10 × 33 / 100 = 3.3 gives 3.
            _receiverCard.ConstData.CapabilityParam.DclkHigh = (uint) (_receiverCard.ConstData.CapabilityParam.DclkUnitCycle*DclkDuty/100.0f);
        }

        #region override method

        public override void SaveUIParamToReceiverCard()
        {
            if (_receiverCard == null) return;
            // Frequency is saved before duty because DclkHigh is computed from DclkUnitCycle.
            base.SaveUIParamToReceiverCard();
            SaveDclkFreq();
            SaveDclkPhase();
            SaveDclkHighRatio();
        }

        public override void UpdateReceiverCardToUIParam()
        {
            base.UpdateReceiverCardToUIParam();
            UpdateDclkFreqUI();
            UpdateDclkPhaseUI();
            UpdateDclkHighRatioUI();
            // Runs after all values are loaded. Subclasses may override this empty hook.
            UpdateLanguage();
        }

        public override void RegisterUpdateCapability(float vsfreq = -1.0f)
        {
            // Proceeds only when vsfreq equals FrequencyModel.FixedValue, so the default of -1
            // passes only if FixedValue is also -1. It also stops while data is being sent or chip
            // parameters are being calculated.
            if (_receiverCard.ConstData.CabinetConstructionInfo == null
                || _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos == null
                || (vsfreq != FrequencyModel.FixedValue)
                || CommonConstValue.Instance.IsSending
                || CommonConstValue.Instance.IsCaculateChipParam)
                return;
            SyncRegisterData();
            UpdateCapability();
        }

        #endregion

        #region custmer method

        /// <summary>
        /// These are empty hooks for subclasses.
        /// </summary>
        public virtual void SetControlRed()
        {
        }

        public virtual void SetControlEnable()
        {
        }

        public virtual void UpdateLanguage()
        {
        }

        #endregion

        #endregion

        public static bool IsItemSourceNullOrEmpty<T>(ObservableCollection<T> itemSource)
        {
            // Returns true for null or for a collection with no items.
            return itemSource == null || !(itemSource.Count > 0);
        }


        #region member properties
        /// <summary>
        /// These are defaults used until the card's values are loaded: refresh rate 720, phase 2
        /// and duty 50.
        /// </summary>
        private int _refreshRate = 720;
        private decimal _brightEfficiency;
        private int _line1Col4Empty;
        private KeyAndValue _dclkClock;

        private ObservableCollection<int> _dclkPhase_ItemSourse;
        private int _dclkPhase = 2;
        private int _dclkDuty = 50; 
        #endregion
    }
}
