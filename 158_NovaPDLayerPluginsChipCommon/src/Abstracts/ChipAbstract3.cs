/*
 * Abstract base for driver chips that carry global clock and timing parameters on top of the
 * per-frequency handling in ChipAbstract<T>. FrequencyDefaults, CardParam and Register are read as
 * parallel lists indexed by frequency entry, and every add, copy, edit or remove re-derives the
 * entries and pushes them back into the shared receiver card. For a frame rate that is not in
 * SpecialFreList, a SampleConfig is derived from the nearest listed rate through PMNFind.
 * GetPackages serialises every entry, the ratio tables and the PMN block for sending, and
 * AnalysisChipRelatedDataV3_1 rebuilds the entries from read-back bytes. The receiver card is
 * shared scratch state: each step writes one entry's registers and UI values into it before
 * reading capability, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Common.Controls;
using Common.Log;
using Common.ImageQuality.Helper;
using Common.Params;
using Common.Public.Enums;
using Commom.Helper;
using GalaSoft.MvvmLight.Messaging;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object.ChipManager;
using Nova.Base;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using System.Windows;
using ScanBoardAccessor;
using System.Windows.Controls;
using PDLayer.Bin;


using NovaNumberField = Common.Controls.NovaNumberField;
using NovaButton = Common.Controls.NovaButton;
namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// 有全局参数的芯片的抽象类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ChipAbstract3<T> : ChipAbstract<T>, IFrequencyParamDerive where T : class, new()
    {
        #region 将场频作为条件综合 
        /// <summary>
        /// Filled by RefNumReadOnlyFreDerive or RefNumSelectFreDerive and read by PMNFind and
        /// UpdatePMNToSelectFreq; the fixed mode sets it to null when the target rate is already a
        /// listed special rate, so readers must accept null.
        /// </summary>
        public SampleConfig _sampleConfig = null;
        #endregion

        #region --------常量--------
        public const int SysUnit = 8;
        /// <summary>
        /// PMN数据长度
        /// </summary>
        public const int PMN_DATA_LEN = 5 * 1024;
        /// <summary>
        /// Byte length of one frequency's ratio table; GetPackages also uses it as the address
        /// stride, so entry i lands at 0x37400000 + i * 16.
        /// </summary>
        public const int PWM_LUT_LENGTH = 16;
        /// <summary>
        /// Caches the PMN configuration last fetched from ChipManager; GetPMNCongigData and PMNFind
        /// both overwrite it before use.
        /// </summary>
        protected ChipPMNConfig PMNConfig = null;
        /// <summary>
        /// Starting clock limits used until InitGlobalParamDefault or the property setters replace
        /// them; the DclkFreMin setter never lets the minimum drop below 4.
        /// </summary>
        private double m_dclkFreMin = 4;
        private double m_dclkFreMax = 12.5;
        private double m_vsFreMax;
        private double m_gclkFreMax = 80;
        private double m_gclkFreMin = 5;
        private ushort m_VsFrontporch;

        /// <summary>
        /// Taken once from the CommonConstValue singleton, so every instance writes into the same
        /// receiver card object that the rest of the program reads.
        /// </summary>
        private Nova.DMLayer.Object.ScanBoard.ReceiverCard _receiverCard =
            CommonConstValue.Instance.ReceiverCardInstance;


        /// <summary>
        /// 论文特殊频率
        /// </summary>
        public List<float> SpecialFreList { get; set; } = new List<float>() { 60f, 120f, 240f, 480f };

        /// <summary>
        /// ConfgDcyc and DataOutDcyc both return ShiftUnitPerScan unchanged; neither has a setter.
        /// </summary>
        public uint ConfgDcyc
        {
            get { return ShiftUnitPerScan;}
        }

        public uint DataOutDcyc
        {
            get { return ShiftUnitPerScan;}
        }

        /// <summary>
        /// 亮度效率
        /// </summary>
        private decimal m_BrightEfficiency = 100M;

        public override float VsFreqVersion => 3.1f;
        #endregion

        #region --------属性--------


        /// <summary>
        /// 最小点频
        /// </summary>
        public double DclkFreMin
        {
            get
            {
                return m_dclkFreMin;
            }
            set
            {
                // Changes smaller than 0.01 are ignored, so a value that differs only after
                // rounding does not re-run the cascade below.
                if (Math.Abs(m_dclkFreMin - value) < 0.01d) return;
                // Clamped to at least 4 and rounded to two places: setting 3.456 stores 4.0,
                // setting 5.678 stores 5.68; base GetDclkFreMin returns 0, which this clamp turns
                // into 4.
                m_dclkFreMin = Math.Round(Math.Max(value, 4.0), 2);
                // The minimum Gclk limit is recomputed from the new minimum before listeners see
                // the change.
                GclkFreMin = GetGclkFreMin();
                this.RaisePropertyChanged("DclkFreMin");
                // The DclkFreMax field's lower bound follows this value, truncated to an int, so
                // 5.68 gives a bound of 5; nothing happens when the control is not currently
                // shown.
                NovaNumberField obj =
                    ExpandHelper.FindFrequencyControl("DclkFreMax",
                        FreqyencyGroupEnum.Global) as NovaNumberField;
                if (obj == null) return;
                NovaNumFiledControlOperation.SetControlMinValue(obj, (int)m_dclkFreMin);
            }
        }

        /// <summary>
        /// 最大点频
        /// </summary>
        public double DclkFreMax
        {
            get
            {
                return m_dclkFreMax;
            }
            set
            {
                // The DclkFreMax field's lower bound is refreshed from the current minimum before
                // the equality check, so it is updated even when the new value is ignored.
                NovaNumberField obj =
                    ExpandHelper.FindFrequencyControl("DclkFreMax",
                        FreqyencyGroupEnum.Global) as NovaNumberField;
                if (obj != null)
                    NovaNumFiledControlOperation.SetControlMinValue(obj, (int)m_dclkFreMin);

                if (Math.Abs(value - m_dclkFreMax) < 0.01d) return;
                m_dclkFreMax = Math.Round(value, 2);
                this.RaisePropertyChanged("DclkFreMax");
                // A new maximum feeds the Gclk maximum and the frame-rate maximum, in that order,
                // both through overridable getters.
                GclkFreMax = GetGclkFreMax();
                VsFreMax = GetRefeshVsFreMax();
            }
        }



        /// <summary>
        /// 列同步计数器参考时钟（最大值）
        /// </summary>
        public double GclkFreMax
        {
            get
            {
                // Reading this property also pushes the stored maximum, truncated to an int, into
                // the GclkPeriod field as its upper bound.
                NovaNumberField obj =
                    ExpandHelper.FindFrequencyControl("GclkPeriod",
                        FreqyencyGroupEnum.Gclk)as NovaNumberField;
                if (obj != null)
                    NovaNumFiledControlOperation.SetControlMaxValue(obj, (int)m_gclkFreMax);

                return m_gclkFreMax;
            }
            set
            {
                NovaNumberField obj =
                    ExpandHelper.FindFrequencyControl("GclkPeriod",
                        FreqyencyGroupEnum.Gclk) as NovaNumberField;
                if (obj != null)
                    NovaNumFiledControlOperation.SetControlMaxValue(obj, (int)m_gclkFreMax);

                // Rounded to two places; unlike DclkFreMin there is no equality check, so every
                // assignment raises PropertyChanged.
                m_gclkFreMax = Math.Round(value, 2);
                this.RaisePropertyChanged("GclkFreMax");
            }
        }

        public double GclkFreMin
        {
            get
            {
                return m_gclkFreMin;
            }
            set
            {
                m_gclkFreMin = Math.Round(value, 2);
                this.RaisePropertyChanged("GclkFreMin");
            }
        }

        /// <summary>
        /// 无视频场频下屏体亮度效率联动使能方式
        /// 0-bit_en信号固定为0，亮度效率不联动
        /// 1-bit_en信号内部为0，联动后全部颗粒亮度效率的理想值设为0
        /// 2-bit_en信号内部为0，联动后暗颗粒亮度效率的理想值设为0
        /// 3-开机黑屏或者多帧补偿失效，联动后全部颗粒的亮度效率理想值设为0
        /// 4-开机黑屏或者多帧补偿失效，联动后暗颗粒的亮度效率理想值设为0
        /// </summary>
        private int brightEffictSyncEn;

        public virtual ushort VsFrontporch
        {
            get
            {
                return m_VsFrontporch;
            }
            set
            {
                // Equal values return at once, so the save and the full parameter refresh run only
                // on real changes.
                if (m_VsFrontporch == value) return;
                m_VsFrontporch = value;
                // The value is written into the receiver card first so UpdateAllPreinstallsParams
                // recomputes every entry with it, and VsFreMax is recomputed last.
                SaveVsFrontporch();
                UpdateAllPreinstallsParams();
                this.RaisePropertyChanged("VsFrontporch");
                VsFreMax = GetRefeshVsFreMax();
            }
        }

        public uint VsFrontporchNs
        {
            get
            {
                // Multiplies by 1000 in uint arithmetic, e.g. 80 gives 80000; the largest ushort,
                // 65535, gives 65535000 and still fits.
                return VsFrontporch * 1000u;
            }
        }

        public double VsFreMax
        {
            get
            {
                return m_vsFreMax;
            }
            set
            {
                m_vsFreMax = Math.Round(value, 2);
                this.RaisePropertyChanged("VsFreMax");
            }
        }

        public int BrightEffictSyncEn
        {
            get
            {
                return brightEffictSyncEn;
            }
            set
            {
                // A change is saved into the receiver card and shows the BrightEfficiency field
                // when the new value is above 0, hiding it otherwise.
                if (brightEffictSyncEn != value)
                {
                    brightEffictSyncEn = value;
                    SaveBrightEffictSyncEn(value);
                    UpdateBrightEfficiencyVisible(value);

                    this.RaisePropertyChanged("BrightEffictSyncEn");
                }
            }
        }

        public decimal BrightEfficiency
        {
            get
            {
                return m_BrightEfficiency;

            }
            set
            {
                // Zero and negative values are dropped silently, leaving the previous efficiency
                // in place.
                if (value <= 0)
                    return;
                // The comparison uses the raw value and the store is rounded, so setting 50.004
                // while 50 is stored saves 50.00 and still raises PropertyChanged.
                if (m_BrightEfficiency != value)
                {
                    m_BrightEfficiency = Math.Round(value, 2);
                    this.RaisePropertyChanged("BrightEfficiency");
                }
            }
        }
        private bool _mutiFrameCompensationTimeEn = false;
        public virtual bool MutiFrameCompensationTimeEn
        {
            get
            {
                return _mutiFrameCompensationTimeEn;
            }
            set
            {
                if (_mutiFrameCompensationTimeEn != value)
                {
                    _mutiFrameCompensationTimeEn = value;
                    this.RaisePropertyChanged("MutiFrameCompensationTimeEn");
                }
            }
        }
        #endregion
        #region --------公开方法--------
        /// <summary>
        /// 参数初始化
        /// </summary>
        /// <param name="transferState"></param>
        public override void InitParam(TransferState transferState)
        {
            base.InitParam(transferState);

            // Init builds defaults and the first entry; Local only refreshes derived data; From
            // and ImportFile push loaded values into the card; To writes UI values out to the
            // card.
            switch (transferState)
            {
                case TransferState.Init:
                    // Defaults go first so entry 0 is initialised against the default clock limits
                    // before all entries are recomputed.
                    InitGlobalParamDefault(this);
                    ((ICapabilityBase)CardParam[0]).Init(this, Register[0].Registers, FrequencyDefaults[0], true);

                    UpdateAllPreinstallsParams();

                    UpdateGlobalParam(ReceiverParamEnum.Global);
                    UpdateGrainSync();
                    break;
                case TransferState.Local:
                    // The Local case neither writes registers nor reinitialises entries; it only
                    // refreshes global values and the grain sync state.
                    UpdateGlobalParam(ReceiverParamEnum.Global);
                    UpdateGrainSync();
                    break;
                case TransferState.From:
                case TransferState.ImportFile:
                    // After loading, the minimum clock and frame-rate maximum are recomputed, then
                    // all registers are saved with index -1 and the selected entry's UI values are
                    // applied.
                    DclkFreMin = GetDclkFreMin();
                    VsFreMax = GetRefeshVsFreMax();

                    SaveRegisterDataToReceiver(_receiverCard, -1);
                    UpdateGlobalParam(ReceiverParamEnum.Global);
                    ((ICapabilityBase)CardParam[SelectIndex]).SaveUIParamToReceiverCard();
                    ((ICapabilityBase)CardParam[SelectIndex]).UpdateCapability(-1f);
                    ((ICapabilityBase)CardParam[SelectIndex]).SetParamStatus();
                    break;
                case TransferState.To:
                    UpdateGlobalParam(ReceiverParamEnum.Global);
                    SaveVsFrontporch();
                    SaveBrightEffictSyncEn(brightEffictSyncEn);
                    // The card's frame-rate maximum becomes the largest FixedValue across entries,
                    // or 60 when the list is null or empty (null?.Count > 0 is false).
                    _receiverCard.ConstData.CabinetConstructionInfo.VsFreMax = FrequencyDefaults?.Count > 0 ? FrequencyDefaults.Max(x => x.FixedValue) : 60;
                    SyncRegisterDataToReceiver(_receiverCard, SelectIndex);
                    ((ICapabilityBase)CardParam[SelectIndex]).SaveUIParamToReceiverCard();
                    ((ICapabilityBase)CardParam[SelectIndex]).UpdateCapability(-1f);
                    break;
                default:
                    break;
            }
        }

        public override void AfterInitParam()
        {
            base.AfterInitParam();
            // Visibility is set after base initialisation so the BrightEfficiency field matches
            // the value loaded during InitParam.
            UpdateBrightEfficiencyVisible(this.BrightEffictSyncEn);
        }

        /// <summary>
        /// 添加场频
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public override void AddItem(AddFrequencyModel addFrequencyModel)
        {
            int tempIndex; //临时index，防止在uielement.Insert(itemIndex, actionUIElemnts);插入后index变化
            FrequencySplit(addFrequencyModel, out tempIndex);//列表分裂

            #region 计算新场频的分割点 与确认频率范围
            // Derivation runs before the base insert and reads FrequencyDefaults as it stood
            // before the new entry was added.
            FrequencyParamDerive(addFrequencyModel, ref _receiverCard);
            #endregion
            // Inserts at the position FrequencySplit chose, not at the end of the list.
            base.AddItem(tempIndex, addFrequencyModel);

            //更新最新的场频算法名称
            FrequencyDefaults.ForEach(item => item.ShowText = item.ToString());
            ((ICapabilityBase)CardParam[SelectIndex]).Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], true);

            // The sample config left by the derivation is applied to the new entry's index; the
            // base version of UpdatePMNToSelectFreq does nothing.
            UpdatePMNToSelectFreq(_sampleConfig, tempIndex);
            UpdateAllPreinstallsParams();
            UpdateGrainSync();
        }

        /// <summary>
        /// 删除选中的场频
        /// </summary>
        public override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            // The base removal runs first; a negative index stops here, so no refresh follows.
            if (index < 0) return;
            UpdateAllPreinstallsParams();
            UpdateGrainSync();
            UpdateGlobalParam(ReceiverParamEnum.Global);
        }


        /// <summary>
        /// 复制场频
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public override void CopyItem(AddFrequencyModel addFrequencyModel)
        {
            int tempIndex;
            FrequencySplit(addFrequencyModel, out tempIndex);
            base.CopyItem(tempIndex, addFrequencyModel);
            FrequencyDefaults.ForEach(item => item.ShowText = item.ToString());
            //刷新最大值最小值3.0新增
            var temp = CardParam[SelectIndex] as ICapabilityBase;
            // The copied entry is reinitialised with false as the last Init argument, unlike
            // AddItem, and its capability is refreshed against its RangeValueMax.
            if (temp != null)
            {
                temp.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], false);
                temp.UpdateCapability(FrequencyDefaults[SelectIndex].RangeValueMax);
            }

            UpdateAllPreinstallsParams();
            UpdateGrainSync();
            UpdateGlobalParam(ReceiverParamEnum.Global);
        }

        /// <summary>
        /// 编辑场频
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public override void EditItem(AddFrequencyModel addFrequencyModel)
        {
            int tempIndex;
            FrequencySplit(addFrequencyModel, out tempIndex);
            FrequencyDefaults.ForEach(item => item.ShowText = item.ToString());
            //刷新最大值最小值3.0新增
            int index = FindSelectedFrequencyIndex(addFrequencyModel);
            if (index < 0) return;
            var temp = CardParam[SelectIndex] as ICapabilityBase;
            if (temp != null)
            {
                temp.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], false);
                temp.UpdateCapability(FrequencyDefaults[SelectIndex].RangeValueMax);
            }

            UpdateAllPreinstallsParams();
            UpdateGrainSync();
            UpdateGlobalParam(ReceiverParamEnum.Global);
        }

        #endregion
        #region ICapabilityNotify 接口实现
        public override void NotifyUpdateCapability(Register register)
        {
            // Updates are ignored while an edit is in progress, so editing does not trigger the
            // message again.
            if (ConstValue.Instance.IsEditing)
            {
                return;
            }
            if (FrequencyDefaults == null || CardParam == null)
            {
                return;
            }

            // The index is checked against both lists because FrequencyDefaults and CardParam may
            // differ in length.
            if (SelectIndex >= 0 && SelectIndex < FrequencyDefaults.Count && SelectIndex < CardParam.Count)
            {
                if (CardParam[SelectIndex] is ICapabilityBase)
                {
                    // Sends the selected entry's FixedValue with the Edit token; any change to the
                    // capability triggers this message.
                    Messenger.Default.Send(FrequencyDefaults[SelectIndex].FixedValue, MessengerToken.Edit);
                }
            }

        }
        #endregion
        #region -------接口实现-------
        /// <summary>
        /// 场频派生
        /// </summary>
        /// <returns></returns>
        public virtual bool FrequencyParamDerive(AddFrequencyModel targetFre, ref Nova.DMLayer.Object.ScanBoard.ReceiverCard reciverCard)
        {
            // The mode comes from RefNumAdjustMode: 0, or a missing chip property, uses the fixed
            // mode, 1 uses the select mode, and any other value returns false without deriving.
            int FixType = 0;
            if (_chipBaseProp != null)
            {
                FixType = _chipBaseProp.RefNumAdjustMode;
            }

            bool bResult = false;
            switch (FixType)
            {
                case 0:
                    bResult = RefNumReadOnlyFreDerive(targetFre.FixedValue);
                    break;
                case 1:
                    bResult = RefNumSelectFreDerive(targetFre.FixedValue);
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// 参考点固定模式 
        /// </summary>
        /// <param name="targetFieldRate"></param>
        /// <returns></returns>
        public virtual bool RefNumReadOnlyFreDerive(float targetFieldRate)
        {
            #region ---固定模式 ----
            ///此模式选中的场频与屏体使用的场频进行对比，得到与论文约束场频的距离
            ///得到最近的论文场频，比如选中60 那么最近场频是120,那么这个场频参数由120得到
            ///场频参数为120时的得到的GCLKMin GCLKMax进行计算得到比如ideal3=1.765
            ///由选中的60和得到的ideal3=1.765 接着match值是多少比如 4 。Gclk=66.66

            if (SpecialFreList.Contains(targetFieldRate))
            {
                // A listed rate needs no derivation, so the sample config is cleared and the call
                // succeeds.
                _sampleConfig = null;
                return true;
            }
            // Only entries whose FixedValue is in SpecialFreList can serve as a base; with none,
            // derivation fails.
            var baseifieldRateOld = FrequencyDefaults.Select(x => x.FixedValue).ToList();
            var baseifieldRateTemp = baseifieldRateOld.Where(x => SpecialFreList.Contains(x)).ToList();
            if ((baseifieldRateTemp == null) || baseifieldRateTemp.Count == 0)
            {
                return false;
            }
            else
            {
                // Takes the last matching entry in list order, not the numerically largest; with
                // entries 60, 120 and 90 the base is 120.
                float baseifieldRate = baseifieldRateTemp[baseifieldRateTemp.Count - 1];
                // The base entry's UI values are saved into the receiver card first, because
                // PMNFind reads the card's capability values for the calculation.
                int index = FrequencyDefaults.Select(x => x.FixedValue).ToList().IndexOf(baseifieldRate);
                ((ICapabilityBase)CardParam[index]).SaveUIParamToReceiverCard();
                _sampleConfig = new SampleConfig();
                return PMNFind(baseifieldRate, targetFieldRate);
            }
            #endregion
        }

        /// <summary>
        /// 参考点选择模式
        /// </summary>
        /// <param name="targetFieldRate"></param>
        /// <returns></returns>
        public virtual bool RefNumSelectFreDerive(float targetFieldRate)
        {
            #region ---提供选择模式---
            // Unlike the fixed mode, a fresh sample config is created even when the target rate is
            // a listed one.
            _sampleConfig = new SampleConfig();
            var baseifieldRateOld = FrequencyDefaults.Select(x => x.FixedValue).ToList();
            var baseifieldRateTemp = baseifieldRateOld.Where(x => SpecialFreList.Contains(x)).ToList();
            if ((baseifieldRateTemp == null) || baseifieldRateTemp.Count == 0)
            {
                return false;
            }

            float baseifieldRate = baseifieldRateTemp[baseifieldRateTemp.Count - 1];
            int index = FrequencyDefaults.Select(x => x.FixedValue).ToList().IndexOf(baseifieldRate);
            ((ICapabilityBase)CardParam[index]).SaveUIParamToReceiverCard();

            // Working copies of the reference count and grey depth are halved and decremented
            // below; the card's own values stay unchanged.
            var RefNumPerVs = _receiverCard.ConstData.CapabilityParam.RefNumPerVs;
            var GrayDepth = _receiverCard.ConstData.CapabilityParam.GrayDepth;

            // Each step moves the base one place up SpecialFreList: base 60, target 200, count 64,
            // depth 16 steps to 120 (32, 15) and then 240 (16, 14), and stops at the list's last
            // rate.
            while (baseifieldRate < targetFieldRate &&
                   SpecialFreList.IndexOf(baseifieldRate) < SpecialFreList.Count - 1)
            {
                RefNumPerVs = RefNumPerVs / 2;
                //扫描参考点数的N可以减半，对应的灰度等级需要减少1
                GrayDepth = GrayDepth - 1;
                int indexTemp = SpecialFreList.IndexOf(baseifieldRate);
                baseifieldRate = SpecialFreList[indexTemp + 1];
            }
            // A base that has passed the target gets one more halving: the 240 versus 200 case
            // ends with 8 and 13. A 480 base below a 600 target is not halved again.
            if (baseifieldRate > targetFieldRate)
            {
                RefNumPerVs = RefNumPerVs / 2;
                GrayDepth = GrayDepth - 1;
            }
            _sampleConfig.RefNumPerVs = (int)RefNumPerVs;
            _sampleConfig.GrayDepth = (int)GrayDepth;

            // A listed target keeps the halved values without PMN search; base 60 and target 120
            // loops once and returns true with 32 and 15.
            if (SpecialFreList.Contains(targetFieldRate))
            {
                return true;
            }
            return PMNFind(baseifieldRate, targetFieldRate);
            #endregion
        }

        public virtual void UpdatePMNToSelectFreq(SampleConfig sample, int index)
        {
        }


        #endregion
        #region -------3.0芯片有下面的特色属性-------

        public virtual void InitGlobalParamDefault(ChipAbstract3<T> chip)
        {
            // Limits come from this instance's getters but are written to the chip argument; going
            // through the setters means DclkFreMin recomputes GclkFreMin on its own.
            chip.DclkFreMin = this.GetDclkFreMin();
            chip.GclkFreMin = this.GetGclkFreMin();
            chip.GclkFreMax = this.GetGclkFreMax();
            chip.VsFrontporch = 80;
            if (_receiverCard != null)
            {
                // The maximum is 125 divided by the card's DclkUnitCycle, e.g. a cycle of 10 gives
                // 12.5; the DclkFreMax setter then recomputes GclkFreMax and VsFreMax.
                chip.DclkFreMax = Math.Round(125f / _receiverCard.ConstData.CapabilityParam.DclkUnitCycle, 2);
            }
        }

        /// <summary>
        /// 场频最大值
        /// </summary>
        /// <returns></returns>
        public virtual double GetRefeshVsFreMax()
        {
            // The base returns 0 for this and each limit getter below; derived chips can override
            // them, and callers use the result as is.
            return 0;
        }

        /// <summary>
        /// 点频最小值
        /// </summary>
        /// <returns></returns>
        public virtual double GetDclkFreMin()
        {
            return 0;
        }

        /// <summary>
        /// 根据场频生成点频最小值
        /// </summary>
        /// <returns></returns>
        public virtual double GetDclkFreMin(float filedRate)
        {
            return 0;
        }

        /// <summary>
        /// 点频周期最小值
        /// </summary>
        /// <returns></returns>
        public virtual double GetDclkTMin()
        {
            return 0;
        }

        /// <summary>
        /// 根据场频生成点频周期最小值
        /// </summary>
        /// <returns></returns>
        public virtual double GetDclkTMin(float filedRate)
        {
            return 0;
        }


        /// <summary>
        /// 获取列同步计数器参考时钟（最小值)
        /// </summary>
        /// <returns></returns>
        public virtual double GetGclkFreMin()
        {
            return 0;
        }


        /// <summary>
        /// 获取列同步计数器参考时钟（最大值)
        /// </summary>
        /// <returns></returns>
        public virtual double GetGclkFreMax()
        {
            return 0;
        }

        /// <summary>
        /// 更新所有预安装场频参数
        /// </summary>
        public virtual void UpdateAllPreinstallsParams()
        {
            // DclkFreMin is refreshed before the loop so every entry is recomputed against the
            // same minimum.
            if (FrequencyDefaults == null) return;
            DclkFreMin = GetDclkFreMin();
            // Each entry in turn writes its registers and UI values into the shared card and
            // updates its capability against its own RangeValueMax, so the card holds the last
            // entry's data after the loop.
            for (int i = 0; i < FrequencyDefaults.Count; i++)
            {
                SaveRegisterDataToReceiver(_receiverCard, i);
                ((ICapabilityBase)CardParam[i]).SaveUIParamToReceiverCard();
                ((ICapabilityBase)CardParam[i]).UpdateCapability(((ICapabilityBase)CardParam[i]).GetFrequencyModel().RangeValueMax);
            }

            // The selected entry, capped at the last CardParam index, is written again so the card
            // ends with the selected entry's data instead of the last one's.
            var index = Math.Min(SelectIndex, CardParam.Count - 1);
            SaveRegisterDataToReceiver(_receiverCard, index);
            ((ICapabilityBase)CardParam[index]).SaveUIParamToReceiverCard();
            ((ICapabilityBase)CardParam[index]).UpdateCapability(-1f);
        }

        public virtual void UpdateGlobalParam(ReceiverParamEnum paramEnum)
        {
        }

        public override void SynAllFreParam(ReceiverParamEnum paramEnum)
        {
        }

        #endregion

        #region 通用函数

        /// <summary>
        ///  获取一帧的时间 ns
        /// </summary>
        /// <param name="vsFreq">场频</param>
        /// <returns></returns>
        public float GetOneFrameTime(float vsFreq)
        {
            // Zero or negative rates fall back to 60, so the result is never infinite.
            if (vsFreq <= 0)
            {
                vsFreq = 60;
            }

            // Nanoseconds per frame: 60 gives 1000000000 / 60, about 16666667; the product
            // 1000000000 fits in an int before the float division.
            return 1000 * 1000 * 1000 / vsFreq;
        }
        /// <summary>
        /// 获取场频参数列表里面的最大值
        /// </summary>
        /// <returns></returns>
        public int GetMaxFrequency()
        {
            if (FrequencyDefaults == null || FrequencyDefaults.Count == 0)
            {
                return 60;
            }

            // A Fixed entry counts by FixedValue and any other type by RangeValueMax, e.g. Fixed
            // 60 with a 30–144 range gives 144.
            var vsFre = FrequencyDefaults.Max(t => t.FrequencyType == FrequencyTypeEnum.Fixed ? t.FixedValue : t.RangeValueMax);

            // A largest value of 0 falls back to 60, as an empty or null list does above.
            if (vsFre.Equals(0f))
                vsFre = 60;

            // The cast truncates, so 59.94 returns 59.
            return (int)vsFre;
        }
        #endregion
        #region --------重载父类方法--------
        public override List<TSource> GetPackages<TSource>()
        {
            OneMutiModePreciseGrayscaleCoef mutiMode_PreciseGrayscaleCoef = null;
            // Picks the calibration set whose ModeName equals the card's selected mode; a missing
            // calibration info or no match leaves the coefficient list null.
            mutiMode_PreciseGrayscaleCoef = _receiverCard.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList.Find(item => item.ModeName == _receiverCard.Modes[_receiverCard.SelectChipModelIndex]);


            var preciseGrayscaleCoefsList = mutiMode_PreciseGrayscaleCoef?.PreciseGrayscaleCoefsList;
            var list = new List<TSource>();

            var packageRequest = new byte[8];

            byte[] paramRegTable = null;
            uint addrOffset = 0;

            #region 发送图像引擎之前的公用场频参数
            var tempUiElements = CardParam;
            //在发送移位后的数据的之前的间隔
            int afterTimeout = 0;
            // IsSending stays true while entries are written into the shared card and is cleared
            // after the selected entry is restored.
            CommonConstValue.Instance.IsSending = true;
            for (int i = 0; i < tempUiElements.Count; i++)
            {
                //去除IsAdd还在预安装那里的error
                AddFrequencyModel frequencyModel = null;

                if (tempUiElements[i] is ICapabilityBase)
                {
                    frequencyModel = (tempUiElements[i] as ICapabilityBase).GetFrequencyModel();
                }

                // Elements that do not implement ICapabilityBase or have no frequency model are
                // skipped, but their index still sets the address offset.
                if (frequencyModel == null) continue;
                float fixedValue = frequencyModel.FixedValue;
                paramRegTable = new byte[2048];

                // The entry's registers go into the card before the Dclk minimum and UI values, so
                // the CBB snapshot taken below reflects this entry only.
                SyncRegisterDataToReceiver(_receiverCard, i);
                SaveDclkMin(i);
                if (tempUiElements[i] is ICapabilityBase)
                {
                    (tempUiElements[i] as ICapabilityBase).SaveUIParamToReceiverCard();
                    (tempUiElements[i] as ICapabilityBase).UpdateCapability(fixedValue);
                    // The entry's 8-byte header replaces the first 8 bytes of the CBB snapshot
                    // below; when the element is not an ICapabilityBase, the previous header or
                    // the initial zeroed 8 bytes are used.
                    packageRequest = (tempUiElements[i] as ICapabilityBase).CbbHeadToArrayOf3_1(i);
                }
                var cbb = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard, false, null);
                IReplacecbbAddress(cbb, false);
                // Register values become the second half of the 2048-byte table; both copies fit
                // only while ParamDataLength is at most 1024.
                var reg = ChipRegValuesToBytes(Register[i].Registers);

                //记录写入的偏移量
                addrOffset = (uint)(i * 8192);

                //由于展馆的发送每帧为8K，但是我们的发送的时候为4K
                //所以将我们的一帧数据分成参数部分和寄存器部分

                Array.Copy(packageRequest, 0, cbb, 0, packageRequest.Length >= 8 ? 8 : packageRequest.Length);
                // The table is CBB bytes from offset 0 and register bytes from offset
                // ParamDataLength, each cut to ParamDataLength bytes.
                Array.Copy(cbb, 0, paramRegTable, 0,
                    cbb.Length >= ParamDataLength ? ParamDataLength : cbb.Length);
                Array.Copy(reg, 0, paramRegTable, ParamDataLength,
                    reg.Length >= ParamDataLength ? ParamDataLength : reg.Length);

                // The PackageRequest form addresses tag 0xA9 by offset; the block form writes to
                // 0x37000000 plus the same offset, so entry 2 starts at 0x37004000.
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    list.Add((TSource)GetPackage(new PackageRequest
                    {
                        TagAddr = 0xA9,
                        DataFour = paramRegTable,
                        Offset = (int)addrOffset,
                        SleepTime = afterTimeout
                    }));
                }
                else
                {
                    list.Add((TSource)GetPackage(SendPackage.GetBlock(paramRegTable, 0x37000000 + addrOffset,
                        afterTimeout)));
                }

                // Every entry also gets a 16-byte ratio table built from its own registers,
                // written regardless of TSource.
                var ratio = Get0x38003C00Bytes(Register[i].Registers);
                var ratioAddrOffset = (uint)i * PWM_LUT_LENGTH;
                list.Add((TSource)GetPackage(SendPackage.GetBlock(ratio, 0x37400000 + ratioAddrOffset)));

            }

            (CardParam[SelectIndex] as ICapabilityBase).SaveUIParamToReceiverCard();
            (CardParam[SelectIndex] as ICapabilityBase).UpdateCapability(FrequencyDefaults[SelectIndex].FixedValue);
            // The selected entry's UI values and capability are reapplied so the card ends with
            // the selected entry rather than the last one sent.
            CommonConstValue.Instance.IsSending = false;
            #endregion

            // Colour gamut packages are built from the coefficients found for the selected mode,
            // or from null when none matched.
            var _iEList = ImageEngineHelper.GetColorGamutPackageList<TSource>(preciseGrayscaleCoefsList);
            #region 发送移位数据 和刷新额标志

            if (typeof(TSource) == typeof(PackageRequest))
            {
                //发送GammaReq标志
                list.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA0,
                    DataFour = new byte[] { 0x05 },
                    Offset = 130
                }));

                //等待BOARD_BUSY
                list.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA3,
                    DataFour = new byte[1],
                    Offset = -1,
                    Timeout = 2000,
                    AfterTimeout = 100
                }));

                if (_iEList?.Count > 0)
                {
                    list.AddRange(_iEList);
                }
            }
            else
            {
                // The block form sends the 5120-byte PMN data to 0x37300000 and then a single 0x06
                // byte to 0x02000082, before any colour gamut packages.
                list.Add((TSource)GetPackage(SendPackage.GetBlock(GetPMNCongigData(this._receiverCard), 0x37300000)));
                list.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[] { 0x06 }, 0x02000082)));
                if (_iEList?.Count > 0)
                {
                    list.AddRange(_iEList);
                }
            }


            #endregion


            return list;
        }


        #endregion

        #region 分析读出的数据
        public override void AnalysisChipRelatedData(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam,
            ref Nova.DMLayer.Object.ScanBoard.ReceiverCard card)
        {
            AnalysisChipRelatedDataV3_1(readScanBoardParam, ref card);
        }

        public virtual void AnalysisChipRelatedDataV3_1(CabinetConvertHelper.RecviverCardReadParam readScanBoardParam,
            ref Nova.DMLayer.Object.ScanBoard.ReceiverCard card)
        {
            // Data shorter than one frequency block, or missing, leaves the card and entries
            // untouched.
            if (!(readScanBoardParam?.ChipAutoAdjustRefreshData != null &&
                  readScanBoardParam.ChipAutoAdjustRefreshData.Length >=
                  ConstValue.Instance.OneFrequencyDataLenghtOfV3_1)) return;

            var chipRelatedData = readScanBoardParam.ChipAutoAdjustRefreshData;

            if (card.MutiModeCalibrationInfo == null)
            {
                card.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            }

            if (card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
            {
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
            }

            // Earlier calibration modes are cleared; at most one mode, named Mode1, is added at
            // the end.
            card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Clear();
            //场频 亮效 色域 图像一一进行对应， 
            List<PreciseGrayscaleCoef> preciseGrayscaleCoefList = new List<PreciseGrayscaleCoef>();
            var realFrequencyIndex = 0;
            // The block count is the data length divided by the block length, while each block is
            // read from i * 8192; a trailing partial block is ignored.
            for (int i = 0; i < chipRelatedData.Length / ConstValue.Instance.OneFrequencyDataLenghtOfV3_1; i++)
            {
                var oneFrequencyData = new byte[ConstValue.Instance.OneFrequencyDataLenghtOfV3_1];
                var paramcbbHeader = new byte[8];
                var paramcbb = new byte[ParamDataLength];
                var paramRegData = new byte[ParamDataLength];
                var frameOverflow = new byte[2048];
                var paramCoef0 = new byte[2048];
                var paramCoef1 = new byte[2048];
                var shiftData = new byte[9];

                //一帧数据  8K
                Array.Copy(chipRelatedData, i * 8192, oneFrequencyData, 0, oneFrequencyData.Length);
                // Within a block: the 8-byte header and CBB share the first ParamDataLength bytes,
                // registers follow, then three 2048-byte regions at 2048, 4096 and 6144; nine
                // shift bytes come from CBB offset 513.
                Array.Copy(oneFrequencyData, 0, paramcbbHeader, 0, paramcbbHeader.Length);
                Array.Copy(oneFrequencyData, 0, paramcbb, 0, ParamDataLength);
                Array.Copy(oneFrequencyData, ParamDataLength, paramRegData, 0, paramRegData.Length);
                Array.Copy(oneFrequencyData, 2048, frameOverflow, 0, frameOverflow.Length);
                Array.Copy(oneFrequencyData, 4096, paramCoef0, 0, paramCoef0.Length);
                Array.Copy(oneFrequencyData, 6144, paramCoef1, 0, paramCoef1.Length);
                Array.Copy(paramcbb, 513, shiftData, 0, shiftData.Length);

                // Blocks with an invalid header are skipped without advancing realFrequencyIndex,
                // so valid blocks fill entries without gaps.
                if (!ReadScanBoardParamHelper.VertifyAutoFre3_1Head(paramcbbHeader))
                    continue;

                // Each limit is 125000000 divided by a little-endian 24-bit value from header
                // bytes 1–3 or 4–6; bytes 0x10, 0x00, 0x00 give 16 and 7812500.
                var dclkMin = (int)(125000000f / ((paramcbbHeader[3] << 16) | (paramcbbHeader[2] << 8) | paramcbbHeader[1]));
                var dclkMax = (int)(125000000f / ((paramcbbHeader[6] << 16) | (paramcbbHeader[5] << 8) | paramcbbHeader[4]));

                //先加场频
                if (FrequencyDefaults != null && FrequencyDefaults.Count > realFrequencyIndex)
                {
                    // Existing entries are overwritten in order and turned into Range type; blocks
                    // beyond the current count are appended through base.AddItem.
                    FrequencyDefaults[realFrequencyIndex].RangeValueMax = dclkMax;
                    FrequencyDefaults[realFrequencyIndex].RangeValueMin = dclkMin;
                    FrequencyDefaults[realFrequencyIndex].FrequencyType = FrequencyTypeEnum.Range;
                    FrequencyDefaults[realFrequencyIndex].FixedValue = dclkMax;
                }
                else
                {
                    AddFrequencyModel model = new AddFrequencyModel();
                    model.RangeValueMax = dclkMax;
                    model.RangeValueMin = dclkMin;
                    model.FrequencyType = FrequencyTypeEnum.Range;
                    model.FixedValue = dclkMax;
                    base.AddItem(model);
                }

                //3.0寄存器的解析
                if ((ModuleChipType)card.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_TBS5266B_ND || (ModuleChipType)card.ConstData.CabinetConstructionInfo.ModuleDriverChipType == ModuleChipType.Chip_TBS5267A_ND)
                {
                    // The two TBS chip types use their own register converter; every other chip
                    // uses the general one.
                    ReadScanBoardParamHelper.ConvertTBSChipRegisterData(paramRegData, Register[realFrequencyIndex]
                                                                                   .Registers);
                }
                else
                {
                    ReadScanBoardParamHelper.ConvertRegisterData(paramRegData, Register[realFrequencyIndex]
                                                                                   .Registers);
                }

                //cbb最后解析：由于3.0的对某些寄存器有锁死，需要在寄存器解析完成之后然后解析cbb;
                NormalSingleton<ReceiverCardOperate>.Instance.AddressCbbDataToScanBoard(paramcbb, ref card, false);
                // The card's decoded state is stored as this entry's register data before the
                // entry's UI is initialised from the registers.
                SaveRegisterDataToReceiver(card, realFrequencyIndex);

                //3.0UI的解析
                var ICapability = CardParam[realFrequencyIndex] as ICapabilityBase;
                // The UI is initialised with true as the last argument, as in InitParam's Init
                // case.
                if (ICapability != null)
                {
                    ICapability.Init(this, Register[realFrequencyIndex].Registers,
                      FrequencyDefaults[realFrequencyIndex], true);
                }

                // Colour gamut coefficients come from the entry, the three 2048-byte regions, the
                // shift bytes and the separate colour gamut data; null results are dropped.
                var colorGamuCoef = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[realFrequencyIndex],
                    frameOverflow,
                    paramCoef0, paramCoef1, shiftData, readScanBoardParam.ColorGamutData);


                if (colorGamuCoef != null)
                {
                    preciseGrayscaleCoefList.Add(colorGamuCoef);
                }
                realFrequencyIndex++;
            }

            // The front porch and sync enable are read back from the card through their setters,
            // which save them again and refresh all entries when they differ.
            UpdateVsFrontporch();
            UpdateBrightEffictSyncEn();
            DclkFreMin = GetDclkFreMin();
            UpdateGlobalParam(ReceiverParamEnum.Global);

            if (preciseGrayscaleCoefList.Count > 0)
            {
                var mutiMode = new OneMutiModePreciseGrayscaleCoef();
                mutiMode.ModeName = "Mode1";
                mutiMode.PreciseGrayscaleCoefsList = preciseGrayscaleCoefList;
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(mutiMode);
            }
        }
        #endregion


        #region 内部方法
        /// <summary>
        /// 获取PMN数据
        /// </summary>
        /// <param name="receiverCard"></param>
        /// <returns></returns>
        public virtual byte[] GetPMNCongigData(Nova.DMLayer.Object.ScanBoard.ReceiverCard receiverCard)
        {
            // The buffer is 5120 zero bytes; a null card, a missing PMN config or an exception
            // returns it with whatever was written so far.
            var arr = new byte[PMN_DATA_LEN];
            if (receiverCard == null)
            {
                return arr;
            }

            // The configuration is chosen by the driver chip type of the first module only.
            PMNConfig =
                NormalSingleton<ChipManager>.Instance.GetChipPMNConfig((ModuleChipType)receiverCard.ConstData.CabinetConstructionInfo
                    .ModuleInfos[0].DriverChipType);
            if (PMNConfig == null)
            {
                return arr;
            }

            // Any exception, such as an enum or region table reaching past the buffer, is logged
            // and returns the partly filled buffer.
            try
            {
                // Bytes 0–2 are fixed header values; byte 3 to byte 7 stay zero.
                arr[0] = 0x06;
                arr[1] = 0x55;
                arr[2] = 0xAA;

                // Forty 8-byte slots start at offset 8; each M/N group fills three triples of
                // address, part bitmask and address-mask slot, e.g. slots 4, 5, 6 hold M1 address
                // 1, its part bitmask and, at offset 56, its address mask.
                uint[] temp = new uint[40];
                temp[4] = PMNConfig.M1_Addr1;
                temp[5] = PMNConfig.M1_Part1_Bitmask;
                temp[7] = PMNConfig.M1_Addr2;
                temp[8] = PMNConfig.M1_Part2_Bitmask;
                temp[10] = PMNConfig.M1_Addr3;
                temp[11] = PMNConfig.M1_Part3_Bitmask;

                temp[13] = PMNConfig.N1_Addr1;
                temp[14] = PMNConfig.N1_Part1_Bitmask;
                temp[16] = PMNConfig.N1_Addr2;
                temp[17] = PMNConfig.N1_Part2_Bitmask;
                temp[19] = PMNConfig.N1_Addr3;
                temp[20] = PMNConfig.N1_Part3_Bitmask;

                temp[22] = PMNConfig.M2_Addr1;
                temp[23] = PMNConfig.M2_Part1_Bitmask;
                temp[25] = PMNConfig.M2_Addr2;
                temp[26] = PMNConfig.M2_Part2_Bitmask;
                temp[28] = PMNConfig.M2_Addr3;
                temp[29] = PMNConfig.M2_Part3_Bitmask;

                temp[31] = PMNConfig.N2_Addr1;
                temp[32] = PMNConfig.N2_Part1_Bitmask;
                temp[34] = PMNConfig.N2_Addr2;
                temp[35] = PMNConfig.N2_Part2_Bitmask;
                temp[37] = PMNConfig.N2_Addr3;
                temp[38] = PMNConfig.N2_Part3_Bitmask;

                // Each value is stored little-endian in the low 4 bytes of its slot with the upper
                // 4 bytes zero; slots not set above stay zero.
                for (int i = 0; i < temp.Length; i++)
                {
                    arr[8 + i * 8] = (byte)(temp[i]);
                    arr[8 + i * 8 + 1] = (byte)(temp[i] >> 8);
                    arr[8 + i * 8 + 2] = (byte)(temp[i] >> 16);
                    arr[8 + i * 8 + 3] = (byte)(temp[i] >> 24);
                    arr[8 + i * 8 + 4] = (0x00);
                    arr[8 + i * 8 + 5] = (0x00);
                    arr[8 + i * 8 + 6] = (0x00);
                    arr[8 + i * 8 + 7] = (0x00);
                }

                // The offsets match the third slot of each triple: 8 + 6 * 8 = 56, 80, 104 and so
                // on up to 320 for the N2 third address.
                RegAddrMaskSet(PMNConfig.M1_Addr1_Bitmask, 8 + 48, ref arr);
                RegAddrMaskSet(PMNConfig.M1_Addr2_Bitmask, 8 + 48 + 24, ref arr);
                RegAddrMaskSet(PMNConfig.M1_Addr3_Bitmask, 8 + 48 + 24 + 24, ref arr);
                RegAddrMaskSet(PMNConfig.N1_Addr1_Bitmask, 8 + 48 + 24 + 24 + 24, ref arr);
                RegAddrMaskSet(PMNConfig.N1_Addr2_Bitmask, 8 + 48 + 24 + 24 + 24 + 24, ref arr);
                RegAddrMaskSet(PMNConfig.N1_Addr3_Bitmask, 8 + 48 + 24 + 24 + 24 + 24 + 24, ref arr);
                RegAddrMaskSet(PMNConfig.M2_Addr1_Bitmask, 200, ref arr);
                RegAddrMaskSet(PMNConfig.M2_Addr2_Bitmask, 224, ref arr);
                RegAddrMaskSet(PMNConfig.M2_Addr3_Bitmask, 248, ref arr);
                RegAddrMaskSet(PMNConfig.N2_Addr1_Bitmask, 272, ref arr);
                RegAddrMaskSet(PMNConfig.N2_Addr2_Bitmask, 296, ref arr);
                RegAddrMaskSet(PMNConfig.N2_Addr3_Bitmask, 320, ref arr);

                // The pre and post min and max values go into slots 0–3 at offsets 8, 16, 24 and
                // 32.
                var temp1 = BitConverter.GetBytes(PMNConfig.Pmn_Pre_Min);
                Array.Copy(temp1, 0, arr, 8, temp1.Length);
                var temp2 = BitConverter.GetBytes(PMNConfig.Pmn_Pre_Max);
                Array.Copy(temp2, 0, arr, 16, temp2.Length);
                var temp3 = BitConverter.GetBytes(PMNConfig.Pmn_Post_Min);
                Array.Copy(temp3, 0, arr, 24, temp3.Length);
                var temp4 = BitConverter.GetBytes(PMNConfig.Pmn_Post_Max);
                Array.Copy(temp4, 0, arr, 32, temp4.Length);

                // Fields after the 40 slots start at 328, the first byte past 8 + 40 * 8; TRfuDcyc
                // and the enum lengths keep only their low 16 bits.
                var temp5 = BitConverter.GetBytes(PMNConfig.GclkErrorLevel);
                Array.Copy(temp5, 0, arr, 328, temp5.Length);
                arr[336] = (byte)((ushort)PMNConfig.TRfuDcyc);
                arr[337] = (byte)(((ushort)PMNConfig.TRfuDcyc) >> 8);

                arr[344] = (byte)PMNConfig.M1_EnumLength;
                arr[345] = (byte)(PMNConfig.M1_EnumLength >> 8);
                arr[352] = (byte)PMNConfig.N1_EnumLength;
                arr[353] = (byte)(PMNConfig.N1_EnumLength >> 8);
                arr[360] = (byte)PMNConfig.M2_EnumLength;
                arr[361] = (byte)(PMNConfig.M2_EnumLength >> 8);
                arr[368] = (byte)PMNConfig.N2_EnumLength;
                arr[369] = (byte)(PMNConfig.N2_EnumLength >> 8);
                arr[376] = (byte)PMNConfig.GclkMode;

                // The 0x55, 0xAA marker at 3968 is written only when the region config is valid;
                // the count and entries are written either way.
                if (PMNConfig.RegionValid)
                {
                    arr[3968] = 0x55;
                    arr[3968 + 1] = 0xAA;
                }

                // The region count is a 4-byte little-endian value; region entries start at 3976,
                // 8 bytes each: 4 bytes start address, 4 bytes length.
                arr[3968 + 4] = (byte)PMNConfig.RegionParamCount;
                arr[3968 + 4 + 1] = (byte)(PMNConfig.RegionParamCount >> 8);
                arr[3968 + 4 + 2] = (byte)(PMNConfig.RegionParamCount >> 16);
                arr[3968 + 4 + 3] = (byte)(PMNConfig.RegionParamCount >> 24);

                if (!(PMNConfig.RegionAddrConfig == null || PMNConfig.RegionAddrConfig.Length == 0))
                {
                    int offset = 3976;
                    for (var i = 0; i < PMNConfig.RegionAddrConfig.Length; i++)
                    {
                        arr[offset + i * 8] = (byte)(PMNConfig.RegionAddrConfig[i].StartAddress);
                        arr[offset + i * 8 + 1] = (byte)((PMNConfig.RegionAddrConfig[i].StartAddress) >> 8);
                        arr[offset + i * 8 + 2] = (byte)((PMNConfig.RegionAddrConfig[i].StartAddress) >> 16);
                        arr[offset + i * 8 + 3] = (byte)((PMNConfig.RegionAddrConfig[i].StartAddress) >> 24);
                        arr[offset + i * 8 + 4] = (byte)(PMNConfig.RegionAddrConfig[i].DataLenght);
                        arr[offset + i * 8 + 5] = (byte)((PMNConfig.RegionAddrConfig[i].DataLenght) >> 8);
                        arr[offset + i * 8 + 6] = (byte)((PMNConfig.RegionAddrConfig[i].DataLenght) >> 16);
                        arr[offset + i * 8 + 7] = (byte)((PMNConfig.RegionAddrConfig[i].DataLenght) >> 24);
                    }
                }

                // The four enum tables start 256 bytes apart at 4096, 4352, 4608 and 4864; a
                // longer table overwrites the start of the next one.
                if (!(PMNConfig.M1EnumTable == null || PMNConfig.M1EnumTable.Length == 0))
                {
                    Array.Copy(PMNConfig.M1EnumTable, 0, arr, 4096, PMNConfig.M1EnumTable.Length);
                }

                if (!(PMNConfig.N1EnumTable == null || PMNConfig.N1EnumTable.Length == 0))
                {
                    Array.Copy(PMNConfig.N1EnumTable, 0, arr, 4096 + 256, PMNConfig.N1EnumTable.Length);
                }

                if (!(PMNConfig.M2EnumTable == null || PMNConfig.M2EnumTable.Length == 0))
                {
                    Array.Copy(PMNConfig.M2EnumTable, 0, arr, 4096 + 512, PMNConfig.M2EnumTable.Length);
                }

                if (!(PMNConfig.N2EnumTable == null || PMNConfig.N2EnumTable.Length == 0))
                {
                    Array.Copy(PMNConfig.N2EnumTable, 0, arr, 4096 + 512 + 256, PMNConfig.N2EnumTable.Length);
                }

                // Fix-mode entries start at 392, 24 bytes each: address at +0, address mask at +8
                // and clock domain at +16.
                arr[384] = PMNConfig.ParamFixMode;

                if (PMNConfig.ParamFixModeConfig != null && PMNConfig.ParamFixModeConfig.Length != 0)
                {
                    int offset = 392;
                    for (var i = 0; i < PMNConfig.ParamFixModeConfig.Length; i++)
                    {
                        arr[offset + i * 24] = (byte)(PMNConfig.ParamFixModeConfig[i].Addr);
                        arr[offset + i * 24 + 1] = (byte)(PMNConfig.ParamFixModeConfig[i].Addr >> 8);
                        arr[offset + i * 24 + 2] = (byte)(PMNConfig.ParamFixModeConfig[i].Addr >> 16);
                        arr[offset + i * 24 + 3] = (byte)(PMNConfig.ParamFixModeConfig[i].Addr >> 24);
                        RegAddrMaskSet(PMNConfig.ParamFixModeConfig[i].Addr_BitMask, 392 + i * 24 + 8, ref arr);
                        arr[offset + i * 24 + 16] = (byte)(PMNConfig.ParamFixModeConfig[i].ClkDomain);
                        arr[offset + i * 24 + 17] = (byte)(PMNConfig.ParamFixModeConfig[i].ClkDomain >> 8);
                        arr[offset + i * 24 + 18] = (byte)(PMNConfig.ParamFixModeConfig[i].ClkDomain >> 16);
                        arr[offset + i * 24 + 19] = (byte)(PMNConfig.ParamFixModeConfig[i].ClkDomain >> 24);
                    }
                }

                // Byte 680 is written last, so it holds the multi-frame compensation flag, 1 or 0,
                // whatever earlier writes put there.
                arr[680] = (byte)(this.MutiFrameCompensationTimeEn ? 1 : 0);

                return arr;
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "场频3.0生成PMN数据=>PmnParamToArray", Content = "异常信息" + e.Message,
                    ErrLevel = ErrLevel.Error
                });
                return arr;
            }
        }

        /// <summary>
        /// Pmu 寄存器 地址掩码设置
        /// </summary>
        /// <param name="addrMask">掩码</param>
        /// <param name="offset">偏移量</param>
        /// <param name="data">数据</param>
        private void RegAddrMaskSet(uint[] addrMask, int offset, ref byte[] data)
        {
            // Nothing is written for a null mask or buffer, or an offset past the buffer's end.
            if (addrMask == null || data == null || data.Length < offset)
                return;
            for (int i = 0; i < addrMask.Length; i++)
            {
                // Each mask entry keeps its low 16 bits, little-endian, in 2 bytes, so entry i
                // lands at offset + 2i.
                data[offset + i * 2] = (byte)addrMask[i];
                data[offset + i * 2 + 1] = (byte)(addrMask[i] >> 8);
            }
        }

        /// <summary>
        /// 保存DclkMin值到ReceiverCard缓存
        /// </summary>
        public void SaveDclkMin(int index)
        {
            // Skipped when there is no card or no frequency entries.
            if (_receiverCard == null || FrequencyDefaults == null || FrequencyDefaults.Count <= 0)
                return;

            // The period limit is computed from the entry's FixedValue and truncated to uint; the
            // base GetDclkTMin returns 0.
            _receiverCard.ConstData.CapabilityParam.TDclkFreMin = (uint)GetDclkTMin(FrequencyDefaults[index].FixedValue);
        }


        /// <summary>
        /// 首次派生场频
        /// 此模式选中的场频与屏体使用的场频进行对比，得到与论文约束场频的距离
        /// 得到最近的论文场频，比如选中60 那么最近场频是120,那么这个场频参数由120得到
        /// 场频参数为120时的得到的GCLKMin GCLKMax进行计算得到比如ideal3=1.765
        /// 由选中的60和得到的ideal3=1.765 接着match值是多少比如 4 。Gclk=66.66
        /// </summary>
        public bool PMNFind(float fieldRate, float targetFieldRate)
        {
            var config = new ParaConfig();

            // The card's efficiency is scaled by 100 while the minimum comes from BrightEfficiency
            // as is, and sync counts as enabled for any mode above 0.
            config.BrightEfficiency = _receiverCard.ConstData.CapabilityParam.BrightEfficiency * 100;
            config.BrightEffMin = (float)BrightEfficiency;
            config.BrightEffictSyncEn = BrightEffictSyncEn > 0;
            config.DclkUnitCycleMin = (int)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            // The Dclk cycle range runs from the card's current unit cycle to the limit for the
            // base rate, not the target rate.
            config.DclkUnitCycleMax = (int)GetDclkTMin(fieldRate);
            config.TargetGclk = _receiverCard.ConstData.CapabilityParam.TargetGclk;
            config.VsFreq = targetFieldRate;
            // The PMN config is refetched for the first module's driver chip on every call.
            PMNConfig = NormalSingleton<ChipManager>.Instance.GetChipPMNConfig((ModuleChipType)(_receiverCard.ConstData.CabinetConstructionInfo
                .ModuleInfos[0].DriverChipType));

            ///先缩放 在派生
            _sampleConfig.IdealGclk = ChipCaculatorHelper.GclkZoom(config, fieldRate);
            // Gclk is scaled from the base rate first, then GetPMNEnum fills _sampleConfig by ref;
            // a return of 0 means success. Both callers create _sampleConfig before this call.
            var flag = ChipCaculatorHelper.GetPMNEnum(config, PMNConfig, ref _sampleConfig);
            if (flag == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 新增场频时用户选中的场频不能插到当前展馆选中的场频的列表之后
        /// 可以插到存在的某个场频之前或者 最后面
        /// </summary>
        /// <returns></returns>
        private void FrequencySplit(AddFrequencyModel addFrequencyModel, out int insertIndex)
        {
            #region 场频列表分裂
            // Enumerable.Max on an empty sequence throws, so at least one entry must already
            // exist.
            float maxRangeValueMax = FrequencyDefaults.Select(x => x.RangeValueMax).Max();
            insertIndex = 0;
            // A new maximum above every entry is appended at the end and starts one above the old
            // top: maximum 120 and new 144 gives a range of 121–144.
            if (addFrequencyModel.RangeValueMax > maxRangeValueMax)
            {
                addFrequencyModel.RangeValueMin = maxRangeValueMax + 1;
                insertIndex = FrequencyDefaults.Count;
            }
            else
            {
                // Otherwise the entry whose range strictly contains the new FixedValue is split;
                // with no such entry, insertIndex stays 0 and no range changes.
                var temp = FrequencyDefaults.Find(x => x.RangeValueMin < addFrequencyModel.FixedValue &&
                    x.RangeValueMax > addFrequencyModel.FixedValue);
                if (temp != null)
                {
                    insertIndex = FrequencyDefaults.IndexOf(temp);
                    addFrequencyModel.RangeValueMin = temp.RangeValueMin;
                    addFrequencyModel.RangeValueMax = addFrequencyModel.RangeValueMax;

                    // The new entry takes the old entry's index and lower bound, and the old entry
                    // moves up: splitting 61–120 at 90 gives 61–90 and 91–120.
                    temp.RangeValueMin = addFrequencyModel.RangeValueMax + 1;

                    temp.ShowText = temp.ToString();
                }
            }
            #endregion
        }
        /// <summary>
        /// 刷新场切换的画面
        /// </summary>
        /// <returns></returns>
        private void UpdateVsFrontporch()
        {
            if (_receiverCard == null)
                return;
            // Assigned through the property, so a different value is saved back to the card and
            // triggers a full parameter refresh.
            VsFrontporch = _receiverCard.ConstData.CapabilityParam.BlankOptPreSet;
        }

        private void SaveVsFrontporch()
        {
            if (_receiverCard == null)
                return;
            // Written to the card's BlankOptPreSet, from which UpdateVsFrontporch reads it back.
            _receiverCard.ConstData.CapabilityParam.BlankOptPreSet = VsFrontporch;
        }

        private void UpdateBrightEffictSyncEn()
        {
            if (_receiverCard == null)
                return;
            // Goes through the property setter, so a different value is saved back and updates the
            // BrightEfficiency field's visibility.
            BrightEffictSyncEn = _receiverCard.ConstData.CapabilityParam.BrightEfficeEn;
        }
        private void SaveBrightEffictSyncEn(int brightSyncEn)
        {
            if (_receiverCard == null)
                return;
            _receiverCard.ConstData.CapabilityParam.BrightEfficeEn = brightSyncEn;
        }
        private byte[] Get0x38003C00Bytes(List<Register> registers)
        {
            // Byte 0 is fixed at 0xFF; byte i from 1 to 15 is the register value times 16 divided
            // by i with integer division.
            byte[] bytes = new byte[16];
            byte lsb_n_eye = (byte)(registers[2].V.GetBitsValue(3, 0));
            byte dc_eye = 0x04;
            bytes[0] = 0xff;
            for (int i = 1; i < 16; i++)
            {
                // With a value of 3: byte 1 is 48, byte 2 is 24, byte 3 is 16 and byte 15 is 3.
                bytes[i] = (byte)((lsb_n_eye) * (int)(Math.Pow(2, dc_eye)) / i);

            }
            return bytes;
        }
        private void UpdateBrightEfficiencyVisible(int brightEfficiencySynEn)
        {
            // No change is made when the BrightEfficiency control cannot be found as a
            // NovaTextBlock.
            var control = ExpandHelper.FindFrequencyControl("BrightEfficiency", FreqyencyGroupEnum.Global) as NovaTextBlock;
            if (control == null)
                return;
            NovaNumFiledControlOperation.SetControlVisible(
                control, brightEfficiencySynEn > 0 ? Visibility.Visible : Visibility.Collapsed);
        }
        #endregion
    }
}
