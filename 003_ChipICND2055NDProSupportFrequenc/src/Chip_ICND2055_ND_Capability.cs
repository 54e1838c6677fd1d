/*
 * Edits the frequency parameters of a driver chip on a receiver card: clock ratio (PMN), points
 * driven per refresh, custom refresh count and line start time. Each property setter stores the
 * choice, writes it into both the local Registers list and the receiver card's registers, and
 * usually calls UpdateCapability. UpdateCapability runs Chip_ICND2055_ND_Caculator, writes its
 * result back, and refreshes the derived refresh rate, GCLK rate, gray depth and efficiency. Init
 * must set Registers, Chip and FrequencyModel first: the register readers and writers return early
 * without Registers, and UpdateCapability does so without Chip. SetControlRed and SetControlEnable
 * end each update by flagging out-of-range controls and bounding or enabling inputs, and a
 * language handler stays subscribed until ClearReferences.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ChipCommon;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Chip_ICND2055_ND_Pro.SupportFrequency2_1;
using Common.Controls;
using Common.Log;
using Common.Public.Enums;
using LangStrResource;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.UI.Wpf.Controls;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;

using NovaNumberField = Common.Controls.NovaNumberField;

namespace Chip_ICND2055_ND_Pro.SupportFrequency
{
    [ChipChildAttribute(@"Chip_ICND2055_ND_Pro.ViewModel.UC_ICND2055_ND_Extend")]
    public class Chip_ICND2055_ND_Capability : Chip_CapabilityBaseV2_1
    {
        public const byte SHIFT_UNIT_MIN = 4;
        public const byte SHIFT_UNIT_MAX = 64;

        /// <summary>
        /// 使用构造方法的xmal有两个,导致该类的构造方法被执行两遍，这个地方注意下。
        /// </summary>
        public Chip_ICND2055_ND_Capability()
        {
            // Removing before adding leaves this instance's handler registered once on the event;
            // ClearReferences removes it again so the event no longer keeps the instance
            // reachable.
            Common.Params.ConstValue.SwitchLanguage -= UpdateLanguage;
            Common.Params.ConstValue.SwitchLanguage += UpdateLanguage;
        }

        #region 私有变量
        private ObservableCollection<KeyAndValue> pMN_ItemSourse;

        /// <summary>
        /// Set by Init and cleared by ClearReferences; UpdateCapability does nothing while it is
        /// null.
        /// </summary>
        private object Chip = null;
        private ObservableCollection<KeyAndValue> _partNumPerRef_ItemSourse;
        readonly Chip_ICND2055_ND_Caculator _caculator = new Chip_ICND2055_ND_Caculator();
        /// <summary>
        /// Taken once at construction from the shared receiver-card instance; only its
        /// BrightEfficiency is read, as the gate for showing the efficiency in UpdateCapability.
        /// </summary>
        readonly ReceiverCardConstData _receiverConstData = CommonConstValue.Instance.ReceiverCardInstance.ConstData;
        #endregion

        #region 公共变量
        /// <summary>
        /// 传预定义的结构体
        /// </summary>
        public readonly PMNRStruct[] PMNRStruct8Data = new[]{
            new PMNRStruct { R = 1.75f, P = 7, M = 4, N = 1 },
            new PMNRStruct { R = 2, P = 8, M = 4, N = 1 },
            new PMNRStruct { R = 2.5f, P = 10, M = 4, N = 1 },
            new PMNRStruct { R = 3, P = 12, M = 4, N = 1 },
            new PMNRStruct { R = 3.5f, P = 7, M = 2, N = 1 },
            new PMNRStruct { R = 4, P = 8, M = 2, N = 1 },
            new PMNRStruct { R = 4.5f, P = 9, M = 2, N = 1 },
            new PMNRStruct { R = 5, P = 10, M = 2, N = 1 },
            new PMNRStruct { R = 5.5f, P = 11, M = 2, N = 1 },
            new PMNRStruct { R = 6, P = 12, M = 2, N = 1 },
            new PMNRStruct { R = 7, P = 7, M = 1, N = 1 },
            new PMNRStruct { R = 8, P = 8, M = 1, N = 1 },
            new PMNRStruct { R = 9, P = 9, M = 1, N = 1 },
            new PMNRStruct { R = 10, P = 10, M = 1, N = 1 }
        };

        /// <summary>
        /// Used when 125 / DclkUnitCycle is 8 or more; it adds four lower ratios (0.875 to 1.5,
        /// with M = 8) and stops at 6. Keys in the PMN list are row indices, so the same key means
        /// different ratios in the two tables; that is why matching is done by value.
        /// </summary>
        public readonly PMNRStruct[] PMNRStruct16Data = new[]{
            new PMNRStruct { R = 0.875f, P = 7, M = 8, N = 1 },
            new PMNRStruct { R =1, P = 8, M = 8, N = 1 },
            new PMNRStruct { R = 1.25f, P = 10, M = 8, N = 1 },
            new PMNRStruct { R = 1.5f, P = 12, M = 8, N = 1 },
            new PMNRStruct { R = 1.75f, P = 7, M = 4, N = 1 },
            new PMNRStruct { R = 2, P = 8, M = 4, N = 1 },
            new PMNRStruct { R = 2.5f, P = 10, M = 4, N = 1 },
            new PMNRStruct { R = 3, P = 12, M = 4, N = 1 },
            new PMNRStruct { R = 3.5f, P = 7, M = 2, N = 1 },
            new PMNRStruct { R = 4, P = 8, M = 2, N = 1 },
            new PMNRStruct { R = 4.5f, P = 9, M = 2, N = 1 },
            new PMNRStruct { R = 5, P = 10, M = 2, N = 1 },
            new PMNRStruct { R = 5.5f, P = 11, M = 2, N = 1 },
            new PMNRStruct { R = 6, P = 12, M = 2, N = 1 }
        };

        private int _grayDepth;
        /// <summary>
        /// Display-only value; UpdateCapability overwrites it with the calculator's GCLK frequency
        /// rounded to two decimals.
        /// </summary>
        private decimal gclkRate = 12.5m;
        private KeyAndValue _dclkClock;

        public ObservableCollection<KeyAndValue> PMN_ItemSourse
        {
            get { return pMN_ItemSourse; }
            set
            {
                pMN_ItemSourse = value;
                RaisePropertyChanged("PMN_ItemSourse");
            }
        }

        private int _lineStartTime = 3;

        public ObservableCollection<KeyAndValue> PartNumPerRef_ItemSourse
        {
            get => _partNumPerRef_ItemSourse;
            set
            {
                _partNumPerRef_ItemSourse = value;
                RaisePropertyChanged("PartNumPerRef_ItemSourse");
            }
        }

        public int GrayDepth
        {
            get { return _grayDepth; }
            set
            {
                _grayDepth = value;
                RaisePropertyChanged("GrayDepth");
            }
        }

        public override KeyAndValue DclkClock
        {
            get { return _dclkClock; }
            set
            {
                // A null selection is ignored, so the current clock stays in place.
                if (value == null)
                    return;

                if (IsItemSourceNullOrEmpty(DclkClock_ItemSourse))
                {
                    InitDclkItemList();
                }
                // The stored item is the matching instance from the item source, found by Key; if
                // no key matches, the field becomes null.
                _dclkClock = DclkClock_ItemSourse.FirstOrDefault(x => value.Key == x.Key);

                RaisePropertyChanged("DclkClock");

                // Order matters: the clock is saved before UpdatePMN rebuilds the PMN table from
                // the receiver card's DclkUnitCycle, and before UpdateCapability recomputes
                // everything from it.
                SaveDclkFreq();
                InitDclkPhaseItemList();
                UpdatePMN();
                UpdateCapability();
                CapParamChangeComplete(ReceiverParamEnum.RECEIVER_STATUS_DECODE_MODE, MessengerToken.UpdateReceiverCardsCollection);
            }
        }

        public decimal GclkRate
        {
            get { return gclkRate; }
            set
            {
                // The equality check skips redundant change notifications when UpdateCapability
                // recomputes the same rate.
                if (gclkRate == value)
                    return;

                gclkRate = value;
                RaisePropertyChanged("GclkRate");
            }
        }

        private KeyAndValue pMN;
        private int _customRefreshRate;
        private KeyAndValue _partNumPerRef;

        public KeyAndValue PMN
        {
            get { return pMN; }
            set
            {
                // Before InitPMNList has built the list, assignments are dropped. If the key is
                // not found, pMN becomes null and SavePMN then writes nothing.
                if (value == null || null == PMN_ItemSourse)
                {
                    return;
                }
                pMN = PMN_ItemSourse.FirstOrDefault(x => x.Key == value.Key);
                RaisePropertyChanged("PMN");
                SavePMN();
                UpdateCapability();
            }
        }

        public int Line2Col4Empty { get; set; }

        public int Line3Col3Empty { get; set; }

        public int Line3Col4Empty { get; set; }

        public int CustomRefreshRate
        {
            get => _customRefreshRate;
            set
            {
                // An unchanged value neither saves nor recalculates, so re-reading the same
                // register value from UpdatePartNumPerRef causes no writes.
                if (_customRefreshRate == value)
                    return;
                _customRefreshRate = value;
                RaisePropertyChanged("CustomRefreshRate");
                SaveCustomRefreshRate();
                UpdateCapability();
            }
        }

        public KeyAndValue PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                // As with PMN, a key missing from the list sets the field to null, and
                // SavePartNumPerRef skips writing.
                if (value == null || null == _partNumPerRef_ItemSourse)
                {
                    return;
                }
                _partNumPerRef = _partNumPerRef_ItemSourse.FirstOrDefault(x => x.Key == value.Key);
                RaisePropertyChanged("PartNumPerRef");
                SavePartNumPerRef();
                UpdateCapability();
            }
        }

        public int Line4Col3Empty { get; set; }

        public int Line4Col4Empty { get; set; }

        #region 扫描延时时间

        public int LineStartTime
        {
            get { return _lineStartTime; }
            set
            {
                _lineStartTime = value;
                var lineStartTimeControl = ExpandHelper.FindFrequencyControl(nameof(LineStartTime), FreqyencyGroupEnum.Advance) as NovaNumberField;
                // The upper bound is the blank time counted in DCLK cycles and rounded up: a blank
                // time of 100 with a DclkUnitCycle of 8 gives 12.5, which becomes 13.
                // SetControlEnable applies the same limit.
                var maxLineTime = (int)Math.Ceiling((double)_receiverCard.ConstData.DecodeParamCBB.BlankTime
                        / _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
                if (lineStartTimeControl != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(lineStartTimeControl, maxLineTime);
                }
                RaisePropertyChanged("LineStartTime");
                SaveLineStartTime();
            }
        }

        #endregion

        #region PartNumPerRef

        /// <summary>
        /// Keys 0 to 6 are the register codes written into bits 7..0 of register 5. The custom
        /// entry's Value of 255 is never turned into a sub-field count, because SavePartNumPerRef
        /// branches on Key 6 instead.
        /// </summary>
        private void InitPartNumPerRefList()
        {
            //0b000 – “1/1” path 一次能驱动的点数；000：一次驱动一个点,；001：两个点；010：四个点；011：八个点；100：16个点；101：32个点；110：自定义；111：默认110
            PartNumPerRef_ItemSourse = new ObservableCollection<KeyAndValue>
            {
                new KeyAndValue { Key = 0, Value =1, DispalyName = "1" },
                new KeyAndValue { Key = 1, Value =2, DispalyName = "2" },
                new KeyAndValue { Key = 2, Value =4, DispalyName = "4" },
                new KeyAndValue { Key = 3, Value =8, DispalyName = "8" },
                new KeyAndValue { Key = 4, Value =16, DispalyName = "16" },
                new KeyAndValue { Key = 5, Value =32, DispalyName = "32" },
                new KeyAndValue { Key = 6, Value =255, DispalyName = ModeBase.GetLangStrEx("自定义","chip_Custom") }
            };
        }

        #endregion

        #region UpdatePMN
        private void InitPMNList()
        {
            var list = new List<KeyAndValue>();
            // Without a receiver card, a cycle of 10 is assumed; 125 / 10 = 12 in integer
            // division, which selects the 16-data table.
            int movValue = 10;
            if ((null != _receiverCard))
            {
                movValue = (int)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
            }
            // Integer division: a cycle of 16 gives 7, so the 8-data table is used, and 15 gives
            // 8, so the 16-data table is used. For positive whole cycles this picks the same table
            // as the float test in SavePMN.
            if (125 / movValue < 8)
            {
                for (int i = 0; i < PMNRStruct8Data.Length; i++)
                {
                    list.Add(new KeyAndValue
                    {
                        Key = i,
                        Value = PMNRStruct8Data[i].R,
                        DispalyName = PMNRStruct8Data[i].R.ToString()
                    });
                }
            }
            else
            {
                for (int i = 0; i < PMNRStruct16Data.Length; i++)
                {
                    list.Add(new KeyAndValue
                    {
                        Key = i,
                        Value = PMNRStruct16Data[i].R,
                        DispalyName = PMNRStruct16Data[i].R.ToString()
                    });
                }
            }
            PMN_ItemSourse = new ObservableCollection<KeyAndValue>(list);
        }


        /// <summary>
        /// Loads the points-per-refresh mode and the custom refresh count from the local registers
        /// into the properties. Their setters then write the values straight back and recalculate.
        /// </summary>
        private void UpdatePartNumPerRef()
        {
            if (null == _receiverCard || null == Registers || Registers.Count <= 0 || IsItemSourceNullOrEmpty(PartNumPerRef_ItemSourse))
                return;

            //0b000 – “1/1” path 一次能驱动的点数；000：一次驱动一个点,；001：两个点；010：四个点；011：八个点；100：16个点；101：32个点；110：自定义；111：默认110
            var index = (byte)UIntOperation.GetBitsValue(Registers[5].V, 7, 0);

            //u06’h5, bit[8:0]    Refresh_rate  u08’h8 寄存器56的第八位至第0位
            if (index == 6)
                CustomRefreshRate = (byte)UIntOperation.GetBitsValue(Registers[5].R, 7, 0);
            else if (_customRefreshRate == 0)
                CustomRefreshRate = 8;

            // A code with no list entry (7 or above) yields null, which the setter ignores, so the
            // previous selection remains. CustomRefreshRate is set before this line so that the
            // custom value is in place when SavePartNumPerRef runs.
            PartNumPerRef = PartNumPerRef_ItemSourse.FirstOrDefault(x => x.Key == index);
        }


        #region UpdateSelectPMN

        /// <summary>
        /// Recovers the ratio from the stored fields. SavePMN puts P in register 3 and M in
        /// register 2, so the local M here holds the table's P, and the division reproduces R = P /
        /// (M * N). Example: 10 and 4 with an N that converts to 1 give 2.5, truncated to three
        /// decimals as 2500 / 1000, which matches the 2.5 entry.
        /// </summary>
        private void UpdateSelectPMN()
        {
            if (null == _receiverCard || null == Registers || Registers.Count <= 0 || IsItemSourceNullOrEmpty(PMN_ItemSourse))
                return;
            var M = (byte)UIntOperation.GetBitsValue(Registers[3].R, 4, 0);
            var P = (byte)UIntOperation.GetBitsValue(Registers[2].R, 4, 0);
            var N = ChipHelper.RegValueToGclkFreqN((byte)UIntOperation.GetBitsValue(Registers[4].R, 1, 0));
            var data = Convert.ToSingle(((int)(M * 1.0 / ((P * N) * 1.0) * 1000)) * 1.0 / 1000);
            foreach (var item in PMN_ItemSourse)
            {
                // Both sides are scaled by 1000 and cut to whole numbers, so the comparison works
                // on three-decimal values rather than on raw floats. If nothing matches, PMN is
                // left as it was.
                if (float.Parse(item.Value.ToString()) * 1000 == (int)(data * 1000))
                {
                    PMN = item;
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Called after a DCLK change. It keeps the current ratio if the newly selected table still
        /// offers it, and otherwise falls back to the table's first row. Example: a ratio of 7
        /// exists only in the 8-data table, so switching to the 16-data table selects 0.875.
        /// </summary>
        private void UpdatePMN()
        {
            if ((null == _receiverCard) || null == PMN)
                return;
            var ratio = Convert.ToDouble(PMN.Value);
            // The list is rebuilt after the old ratio has been read, because PMN still points at
            // an item of the previous list.
            InitPMNList();

            var find = false;


            // Ratios are unique within a table, so at most one item matches even though the loop
            // does not break. Each assignment goes through the setter and writes registers.
            foreach (var keyAndValue in PMN_ItemSourse)
            {
                if ((int) (float.Parse(keyAndValue.Value.ToString()) * 1000) == (int) (ratio * 1000))
                {
                    PMN = keyAndValue;
                    find = true;
                }
            }

            if (find == false)
            {
                PMN = PMN_ItemSourse[0];
            }
        }

        #endregion

        #region UpdateLineStartTime

        private void UpdateLineStartTime()
        {
            if (null == _receiverCard || null == Registers || !(Registers.Count > 0))
                return;
            // Uses the same register index and 16-bit range that SaveLineStartTime writes; the
            // setter immediately saves it back.
            LineStartTime = (int)UIntOperation.GetBitsValue(Registers[1].V, 15, 0);
        }

        #endregion
        #endregion

        #region SavePartNumPerRef

        private void SavePartNumPerRef()
        {
            if (null == _receiverCard || null == Registers || Registers.Count <= 0 || null == PartNumPerRef)
                return;
            // The mode code is written to the local copy and to the receiver card alike, keeping
            // both in step. The same pairing is used by every save method here.
            WriteRegisterHelper.WriteRegister(Registers, RGBType.BLUE, 5, 7, 0, (uint)PartNumPerRef.Key);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.BLUE, 5, 7, 0, (uint)PartNumPerRef.Key);

            //部分点扫使用公式: 计数钟每多少个计数周期，GCLK发生一次跳转;gclk计数单位为10ns，跳转相当于是寄存器存的值*10=周期
            //需要用GCLK一个计数单位下的数*单位周期10ns来计算PartNumPerRef。固件是2/4/8/16四个值里的一个的时候写RefreshRate为0
            //所以下面需要满足gclk计数单位为10ns才能用这个公式
            if (PartNumPerRef.Key != 6)
            {
                // Values 1 to 32 come from the fixed list entries; GetGclkNumBySubField turns the
                // count into the value stored in both GREEN registers 5 and 6.
                var value = Convert.ToByte(PartNumPerRef.Value);
                _receiverCard.ConstData.CapabilityParam.SubFields = value;
                WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 5, 7, 0, ChipHelper.GetGclkNumBySubField(value));
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 5, 7, 0, ChipHelper.GetGclkNumBySubField(value));
                WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 6, 7, 0, ChipHelper.GetGclkNumBySubField(value));
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 6, 7, 0, ChipHelper.GetGclkNumBySubField(value));
            }
            else
            {
                //为了自定义刷新时间的时候，refreshrate设置有效
                WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 5, 7, 0, (byte)CustomRefreshRate);
                // The (byte) cast keeps the low 8 bits, matching the bits 7..0 field, so only 0 to
                // 255 are stored unchanged.
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 5, 7, 0, (byte)CustomRefreshRate);
                WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 6, 7, 0, (byte)CustomRefreshRate);
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 6, 7, 0, (byte)CustomRefreshRate);
            }
        }

        #endregion

        #region SaveCustomRefreshRate
        //3.0写进寄存器RefreshRate由用户自定义。

        private void SaveCustomRefreshRate()
        {
            // Unlike SavePartNumPerRef, this method reads the mode from the local register list
            // rather than from the property.
            if (null == _receiverCard || null == Registers || Registers.Count <= 0)
                return;

            // Writes only when the stored mode code is 6 (custom); in the other modes, registers 5
            // and 6 keep the values derived from the sub-field count.
            if (UIntOperation.GetBitsValue(Registers[5].V, 7, 0) != 6)
                return;


            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 5, 7, 0, (byte)CustomRefreshRate);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 5, 7, 0, (byte)CustomRefreshRate);
            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 6, 7, 0, (byte)CustomRefreshRate);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 6, 7, 0, (byte)CustomRefreshRate);
        }

        #endregion

        #region SavePMN

        // ReSharper disable once SuggestBaseTypeForParameter
        private void SavePMN()
        {
            // Maps the selected ratio back to its P, M and N row, using the same table choice as
            // InitPMNList.
            if (null == _receiverCard || null == Registers || Registers.Count <= 0 || null == PMN)
                return;
            // These defaults are written when the selected ratio is not found in the active table.
            byte p = 7, m = 1, n = 4;
            if ((125f / _receiverCard.ConstData.CapabilityParam.DclkUnitCycle) < 8.0f)
            {
                foreach (var item in PMNRStruct8Data)
                {
                    if ((int) (item.R * 1000) == (int) (float.Parse(PMN.Value.ToString()) * 1000))
                    {
                        p = item.P;
                        m = item.M;
                        n = item.N;
                        break;
                    }
                }
            }
            else
            {
                foreach (var item in PMNRStruct16Data)
                {
                    if ((int)(item.R * 1000) == (int)(float.Parse(PMN.Value.ToString()) * 1000))
                    {
                        p = item.P;
                        m = item.M;
                        n = item.N;
                        break;
                    }
                }
            }

            // P goes to register 3 and M to register 2; UpdateSelectPMN relies on this placement
            // when reading them back.
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 3, 4, 0, p);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 2, 4, 0, m);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 4, 1, 0, n);
            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 3, 4, 0, p);
            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 2, 4, 0, m);
            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 4, 1, 0, n);
        }

        #endregion

        #region LineStartTime

        // ReSharper disable once SuggestBaseTypeForParameter
        private void SaveLineStartTime()
        {
            if (null == _receiverCard || null == Registers || Registers.Count <= 0)
                return;
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.BLUE, 1, 15, 0, (uint)_lineStartTime);
            WriteRegisterHelper.WriteRegister(Registers, RGBType.BLUE, 1, 15, 0, (uint)_lineStartTime);
        }

        #endregion

        #region Init
        /// <summary>
        /// With isFirst false, the existing item lists are kept and only the register values are
        /// reloaded. Registers, Chip and FrequencyModel are assigned before any setter runs,
        /// because setters triggered by the reload check them.
        /// </summary>
        public override void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            Registers = regs;
            Chip = chipTemp;
            FrequencyModel = frequencyModel;
            if (isFirst)
            {
                InitDclkItemList();
                InitDclkPhaseItemList();
                InitPMNList();
                InitPartNumPerRefList();
            }
            // Reloading goes through the property setters, each of which may call
            // UpdateCapability; the final call here makes sure a recalculation happens even if no
            // setter fired.
            UpdateReceiverCardToUIParam();
            UpdateCapability();
        }

        #endregion

        #region SetScanCountToRegister

        /// <summary>
        /// Only the register list is forwarded, so the base method's own defaults for index and bit
        /// range apply, not the arguments given here.
        /// </summary>
        public override void SetScanCountToRegister(List<Register> registers, ushort index = 0, byte startBit = 5,
            byte endBit = 0)
        {
            base.SetScanCountToRegister(registers);
        }

        #endregion

        #region GetFrequencyModel

        public override AddFrequencyModel GetFrequencyModel()
        {
            // The cast expects the selected chip to be a Chip_ICND2055_ND; any other type throws
            // InvalidCastException. This instance's position in CardParam is paired with the
            // default at the same position in FrequencyDefaults.
            var chip = (Chip_ICND2055_ND)ConstValue.NowSelectChipCommon;
            // 使用 IndexOf 代替 FindIndex，因为只需要找到相等的对象
            int index = chip.CardParam.IndexOf(this);

            // 检查是否找到了匹配项，然后检查索引是否有效
            if (index >= 0 && index < chip.FrequencyDefaults.Count)
            {
                return chip.FrequencyDefaults[index];
            }

            // 如果索引无效，返回 null
            return null;
        }

        #endregion

        #region ClearReferences
        /// <summary>
        /// After this call, UpdateCapability returns early because Chip is null; Init must run
        /// again before the object is used.
        /// </summary>
        public void ClearReferences()
        {
            Chip = null;
            FrequencyModel = null;
            Common.Params.ConstValue.SwitchLanguage -= UpdateLanguage;
        }
        #endregion

        #region SaveUIParamToReceiverCard&&UpdateReceiverCardToUIParam

        public override void SaveUIParamToReceiverCard()
        {
            if (null == _receiverCard)
                return;
            // The base values are saved first. SavePartNumPerRef runs before
            // SaveCustomRefreshRate, whose mode check reads register 5 in the local list.
            base.SaveUIParamToReceiverCard();
            SavePartNumPerRef();
            SaveCustomRefreshRate();
            SavePMN();
            SaveLineStartTime();
        }

        public override void UpdateReceiverCardToUIParam()
        {
            // The chip-specific fields are read before the base class reloads its own parameters.
            UpdatePartNumPerRef();
            UpdateSelectPMN();
            UpdateLineStartTime();

            base.UpdateReceiverCardToUIParam();
        }

        #endregion

        #region UpdateCapability

        /// <summary>
        /// A vsfreq of -1 means "not given": the frame frequency then comes from
        /// FrequencyModel.FixedValue, or 60 when there is no model.
        /// </summary>
        public override void UpdateCapability(float vsfreq = -1)
        {
            var fixedV = 60f;
            if (Chip == null || null == _receiverCard || Registers == null)
                return;
            if (null != FrequencyModel)
            {
                fixedV = FrequencyModel.FixedValue;
            }
            if (vsfreq != -1)
            {
                fixedV = vsfreq;
            }
            // The calculator updates the receiver card's capability values, and LittleRefNumPerVs
            // is written into GREEN register 1, bits 6..0, in both register sets.
            _caculator.UpdateCapability<ModuleChipType>(new object[] { _receiverCard, fixedV, false });
            WriteRegisterHelper.WriteRegister(Registers, RGBType.GREEN, 1, 6, 0, _caculator.LittleRefNumPerVs);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.GREEN, 1, 6, 0, _caculator.LittleRefNumPerVs);
            try
            {
                //刷新率
                RefreshRate = (int)(_receiverCard.ConstData.CapabilityParam.RefNumPerVs * fixedV);

                //"显示总频率"(Dclk频率)
                if (DclkClock != null && DclkClock.Value != null && _receiverCard.ConstData.CapabilityParam.DclkUnitCycle != 0)
                {
                    // The calculator receives the decode clock as 125 / DclkUnitCycle (12.5 for a
                    // cycle of 10); its result is rounded to two decimals by formatting it with
                    // "f2" and parsing it back.
                    GclkRate = decimal.Parse(_caculator.GetGclkFreqNum(_receiverCard, 125f/ _receiverCard.ConstData.CapabilityParam.DclkUnitCycle).ToString("f2"));
                }
                //灰度值
                GrayDepth = (int)_receiverCard.ConstData.CapabilityParam.GrayDepth;

                //输出效率
                if (_receiverConstData.CapabilityParam.BrightEfficiency > 0)
                {
                    // The ratio is shown as a percentage with two decimals, so 0.8567 becomes
                    // 85.67.
                    BrightEfficiency = decimal.Parse((_receiverCard.ConstData.CapabilityParam.BrightEfficiency * 100).ToString("f2"));
                }
            }
            catch (DivideByZeroException ex)
            {
                // Only DivideByZeroException is caught and logged; the values assigned before the
                // failure stay as they are, and SetControlStatus still runs.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "计算参数错误",
                    Content = "Function = UpdateCapability, Exception=" + ex.StackTrace,
                    ErrLevel = ErrLevel.Error
                });
            }
            SetControlStatus();
        }

        #endregion

        #region SetControlStatus&&SetControlRed

        /// <summary>
        /// 设置状态，标红或可操作
        /// </summary>
        public override void SetControlStatus()
        {
            // No control states change while a send is in progress.
            if (CommonConstValue.Instance.IsSending)
                return;
            SetControlRed();
            SetControlEnable();
        }

        /// <summary>
        /// 按照条件进行UI的标红
        /// </summary>
        public void SetControlRed()
        {
            if (null == _receiverCard)
                return;

            var dclkClockControl = ExpandHelper.FindFrequencyControl(nameof(DclkClock), FreqyencyGroupEnum.Advance) as NovaComboBox;
            var partNumPerRefControl = ExpandHelper.FindFrequencyControl(nameof(PartNumPerRef), FreqyencyGroupEnum.Advance) as NovaComboBox;

            if (partNumPerRefControl != null)
            {
                // The control is flagged when the 7-bit field plus one is below 16: a field of 14
                // gives 15 and is marked red, while 15 gives 16 and is not.
                partNumPerRefControl.IsError = UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[1].Red, 6, 0) + 1 < 16;
            }

            if (dclkClockControl != null && DclkClock != null && FrequencyModel != null)
            {
                var dclkMin = _caculator.GetDclkFreMin(_receiverCard, FrequencyModel.FixedValue);
                var val = 125 / (float)_receiverCard.ConstData.CapabilityParam.DclkUnitCycle;
                // Three separate tests, any of which marks the control red. Example: a
                // DclkUnitCycle of 10 gives 12.5, inside 4 to 16; 40 gives 3.125 and 5 gives 25,
                // and both are flagged.
                dclkClockControl.IsError = (125f / DclkClock.Key < dclkMin)
                    || (val < 4)//Dclk时钟过低，无法解码，当DclkUnitCycle用125的时候为bit值或者2(组合输出模式)
                    || (val > 16); //原解码时钟(Dclk)太高，无法解码。
            }
            var briEfficiencyControl = ExpandHelper.FindFrequencyControl(nameof(BrightEfficiency), FreqyencyGroupEnum.Advance) as NovaTextBlock;
            if (briEfficiencyControl != null)
            {
                // Efficiency is shown in percent, so any value above 100 is flagged.
                briEfficiencyControl.IsError = BrightEfficiency > 100m;
            }
        }

        public void SetControlEnable()
        {
            if (null == _receiverCard)
                return;
            var lineStartTimeControl = ExpandHelper.FindFrequencyControl(nameof(LineStartTime), FreqyencyGroupEnum.Advance) as NovaNumberField;
            var maxLineTime = (int)Math.Ceiling((double)_receiverCard.ConstData.DecodeParamCBB.BlankTime
                            / _receiverCard.ConstData.CapabilityParam.DclkUnitCycle);
            if (lineStartTimeControl != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(lineStartTimeControl, maxLineTime );
            }

            var intCustom = ExpandHelper.FindFrequencyControl(nameof(CustomRefreshRate), FreqyencyGroupEnum.Advance) as NovaNumberField;
            // Without the control or a selection there is nothing to enable or disable; the line
            // start bound above has already been applied.
            if (null == intCustom || null == PartNumPerRef)
            {
                return;
            }
            // CustomRefreshRate is editable only in custom mode (Key 6), the same mode in which
            // SaveCustomRefreshRate writes it.
            var enable = PartNumPerRef.Key == 6;
            NovaNumFiledControlOperation.SetControlEnableValue(intCustom, enable);
        }
        #endregion

        #region UpdateLanguage

        /// <summary>
        /// Rebuilds the list so that the custom entry's label uses the current language.
        /// </summary>
        private void UpdateLanguage()
        {
            InitPartNumPerRefList();
            // The backing field is set directly to the equal-key item in the new collection,
            // bypassing the setter, so a language switch writes no registers and triggers no
            // recalculation; a null selection stays null.
            _partNumPerRef = PartNumPerRef_ItemSourse.FirstOrDefault(x => _partNumPerRef != null && x.Key == _partNumPerRef.Key);
            RaisePropertyChanged("PartNumPerRef");
        }

        #endregion

        #region Model
        /// <summary>
        /// One row of the ratio tables: R is the displayed ratio, and P, M and N are the values
        /// SavePMN writes into registers 3, 2 and 4.
        /// </summary>
        public class PMNRStruct
        {
            public float R;
            public byte P;
            public byte M;
            public byte N;
        }
        #endregion
    }
}
