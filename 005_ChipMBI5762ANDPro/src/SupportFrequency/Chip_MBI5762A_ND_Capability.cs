/*
 * Backs the frequency-settings panel for one MBI5762A-ND card configuration. Each bindable
 * property maps to a bit field in the chip register words and is kept in step with two stores: the
 * local Registers list passed to Init, and the receiver card's ConstData register groups and
 * CapabilityParam. Init stores the chip, registers and frequency model, fills the drop-down lists
 * on the first call, reads the registers back into the properties through
 * UpdateReceiverCardToUIParam, then calls UpdateCapability. Many setters write their field through
 * a Save method and then call UpdateCapability, which runs Chip_MBI5762A_ND_Caculator, refreshes
 * derived values such as RefreshRate, GclkFreq and DLLFreq, and colours or enables controls. A
 * static ExtendViewModel shared by every instance is told to recompute its timing values when
 * DCLK, M or DIV change.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Chip_MBI5762A_ND_Pro.ExtendProperties;
using Chip_MBI5762A_ND_Pro.SupportFrequency2_1;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Log;
using Common.Public.Enums;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon;
using Nova.PDLayer.Plugins.ChipCommon.Abstracts;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.SampleFrameWork.UI.Wpf.Controls;

namespace Chip_MBI5762A_ND_Pro.SupportFrequency
{
    /// <summary>
    /// Holds the frequency parameters for one card configuration. GetFrequencyModel finds this
    /// instance by its position in the selected chip's CardParam list, so that position pairs it
    /// with the FrequencyDefaults entry at the same index.
    /// </summary>
    [ChipChild("Chip_MBI5762A_ND_Pro.ViewModel.UC_MBI5762A_ND_Extend")]
    public class Chip_MBI5762A_ND_Capability : Chip_CapabilityBase
    {
        #region 构造函数

        public Chip_MBI5762A_ND_Capability()
        {

        }

        /// <summary>
        /// Bounds of the unit-cycle loop in InitDclkFreqItemList: i runs from 32 down to 4, which
        /// gives 29 candidate DCLK entries.
        /// </summary>
        public const byte SHIFT_UNIT_MIN = 0x4;
        public const byte SHIFT_UNIT_MAX = 0x20;
        public const int CUSTOME_KEY = 999;
        
        /// <summary>
        /// Static, so one view model is shared by every instance. When it is non-null, the
        /// DclkFreq, M and DIV setters ask it to recompute its Tdeadtime, Tdummytime and
        /// Tvsyncdeadtime values after the clock settings change.
        /// </summary>
        public static UC_MBI5762A_ND_ExtendViewModel ExtendViewModel;
        public static void setExtendViewModel(UC_MBI5762A_ND_ExtendViewModel extendViewMode)
        {
            ExtendViewModel = extendViewMode;
        }

        #endregion

        #region 清除引用
        /// <summary>
        /// Drops the chip and frequency-model references. Until Init runs again, UpdateCapability
        /// returns early because Chip is null.
        /// </summary>
        public void ClearReferences()
        {
            this.Chip = null;
            FrequencyModel = null;
        }
        #endregion

        public AddFrequencyModel FrequencyModel { get; set; }

        /// <summary>
        /// Chip object from Init. RegisterUpdateCapability casts it to IChipCommon and compares its
        /// ModeName with the receiver card's selected chip model.
        /// </summary>
        private object Chip = null;

        /// <summary>
        /// Register list from Init, indexed by register word; its R, G, B and V members carry
        /// separate bit fields. Each Save method writes to this list as well as to the receiver
        /// card, when both are present.
        /// </summary>
        private List<Register> Registers = null;

        /// <summary>
        /// Choices for RefNumPer. Init first fills it with 0..127.
        /// UpdateRefNumPer_ItemSourseItemList later replaces it with 16 × 2^(part field) entries.
        /// </summary>
        private ObservableCollection<uint> _refNumPer_ItemSourse = new ObservableCollection<uint>();

        public ObservableCollection<uint> RefNumPer_ItemSourse
        {
            get { return _refNumPer_ItemSourse; }
            set
            {
                _refNumPer_ItemSourse = value;
                RaisePropertyChanged("RefNumPer_ItemSourse");
            }
        }

        /// <summary>
        /// Does the capability calculation. It also supplies the GCLK and DLL frequency text and
        /// the GCLK-per-scan counts that UpdateCapability and SetControlRed use.
        /// </summary>
        private readonly Chip_MBI5762A_ND_Caculator _caculator = new Chip_MBI5762A_ND_Caculator();

        private int _refreshRate;

        /// <summary>
        /// Taken once at construction from the CommonConstValue singleton. The DCLK save methods
        /// write CapabilityParam fields through it.
        /// </summary>
        private readonly ReceiverCardConstData _receiverConstData = CommonConstValue.Instance.ReceiverCardInstance.ConstData;

        private ObservableCollection<int> _grayDepth_ItemSourse;
        public ObservableCollection<int> GrayDepth_ItemSourse
        {
            get { return _grayDepth_ItemSourse; }
            set
            {
                _grayDepth_ItemSourse = value;
                RaisePropertyChanged("GrayDepth_ItemSourse");
            }
        }



        private ObservableCollection<int> _partNumPerRef_ItemSourse = new ObservableCollection<int>();

        public ObservableCollection<int> PartNumPerRef_ItemSourse
        {
            get { return _partNumPerRef_ItemSourse; }
            set
            {
                _partNumPerRef_ItemSourse = value;
                RaisePropertyChanged("PartNumPerRef_ItemSourse");
            }
        }

        private int _partNumPerRef = 16;

        #region ItemSource

        /// <summary>
        /// For each item, DispalyName is the frequency text with an MHz suffix, Value is the unit
        /// cycle i, and Key is 2i. Key is what gets saved as DclkUnitCycle and looked up again on
        /// reload.
        /// </summary>
        private ObservableCollection<KeyAndValue> _dclkDclock_ItemSourse = new ObservableCollection<KeyAndValue>();
        public ObservableCollection<KeyAndValue> DclkFreq_ItemSourse
        {
            get { return _dclkDclock_ItemSourse; }
            set
            {
                _dclkDclock_ItemSourse = value;
                RaisePropertyChanged("DclkFreq_ItemSourse");
            }
        }
        private ObservableCollection<uint> _dclkPhase_ItemSourse = new ObservableCollection<uint>();
        public ObservableCollection<uint> DclkPhase_ItemSourse
        {
            get { return _dclkPhase_ItemSourse; }
            set
            {
                _dclkPhase_ItemSourse = value;
                RaisePropertyChanged("DclkPhase_ItemSourse");
            }
        }
        private ObservableCollection<KeyAndValue> _m_ItemSourse = new ObservableCollection<KeyAndValue>();
        public ObservableCollection<KeyAndValue> M_ItemSourse
        {
            get { return _m_ItemSourse; }
            set
            {
                _m_ItemSourse = value;
                RaisePropertyChanged("M_ItemSourse");
            }
        }

        private ObservableCollection<KeyAndValue> _dIV_ItemSourse = new ObservableCollection<KeyAndValue>();
        public ObservableCollection<KeyAndValue> DIV_ItemSourse
        {
            get { return _dIV_ItemSourse; }
            set
            {
                _dIV_ItemSourse = value;
                RaisePropertyChanged("DIV_ItemSourse");
            }
        }
        #endregion

        #region Property
        /// <summary>
        /// 屏刷新率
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

        private int _grayDepth;
        /// <summary>
        /// 灰度
        /// </summary>
        public int GrayDepth
        {
            get { return _grayDepth; }
            set
            {
                _grayDepth = value;
                // Writes the register field before recalculating, so the calculator works with the
                // new depth.
                SaveGrayDepth();
                UpdateCapability();
                RaisePropertyChanged("GrayDepth");
            }
        }

        private float _brightnessEfficiency;

        /// <summary>
        /// 亮度效率
        /// </summary>
        public float BrightEfficiency
        {
            get { return _brightnessEfficiency; }
            set
            {
                // UpdateCapability assigns this on every recalculation, so the change message
                // below goes out each time the capability is recalculated, not only on user edits.
                _brightnessEfficiency = value;
                RaisePropertyChanged("BrightEfficiency");
                ///亮度效率变化时，消息发送变化，只下发到数据管理层
                CapParamChangeComplete(ReceiverParamEnum.BrightEfficiency,
                                       MessengerToken.CalculateRedyToConfirm);
            }
        }

        /// <summary>
        /// 第一行第四列空列 (UI只是为了排版好看而已)
        /// </summary>
        public int Line1Col4Empty { get; set; }

        private KeyAndValue _dclkFreq;
        /// <summary>
        /// Dclk时钟频率
        /// </summary>
        public KeyAndValue DclkFreq
        {
            get { return _dclkFreq; }
            set
            {
                // A null value is ignored, so a failed lookup in UpdateDclkFreqUI leaves the
                // current selection in place.
                if (value == null) return;

                if (IsItemSourceNullOrEmpty(DclkFreq_ItemSourse))
                {
                    InitDclkFreqItemList();
                }

                // Stores the list's own instance with the matching Key, so the ComboBox selection
                // matches by reference. If no item has that Key, the field becomes null.
                _dclkFreq = DclkFreq_ItemSourse.FirstOrDefault(x => x.Key == value.Key);
                RaisePropertyChanged("DclkFreq");
                // Order matters here: DclkUnitCycle must be saved before InitDclkPhaseItemList,
                // which sizes the phase list from it and clamps the current phase to fit.
                SaveDclkFreqToReceiverCard();

                InitDclkPhaseItemList();
                UpdateCapability();
                CapParamChangeComplete(ReceiverParamEnum.DclkFreq, MessengerToken.CalculateRedyToConfirm);

                // Dclk修改后，更新隔断时间
                if (ExtendViewModel != null)
                {
                    ExtendViewModel.UpdateTdeadtimse(ExtendViewModel.Tdeadtime);
                    ExtendViewModel.UpdateTdummytime(ExtendViewModel.Tdummytime);
                    ExtendViewModel.UpdateTbegainTimes(ExtendViewModel.Tvsyncdeadtime);
                }
            }
        }

        private uint _dclkPhase;
        /// <summary>
        /// DCLK相位
        /// </summary>
        public uint DclkPhase
        {
            get { return _dclkPhase; }
            set
            {
                // The list is filled before the equality check, so the ComboBox gets a populated
                // list even when the value is unchanged.
                if (IsItemSourceNullOrEmpty(DclkPhase_ItemSourse))
                {
                    InitDclkPhaseItemList();
                }

                if (_dclkPhase == value) return;
                _dclkPhase = value;
                RaisePropertyChanged("DclkPhase");
                // Only CapabilityParam.DclkPhase is updated; no register bits are written for the
                // phase.
                SaveDclkPhaseToReceiverCard();

            }
        }

        private byte _dclkHighRatio;
        /// <summary>
        /// DCLK占空比
        /// </summary>
        public byte DclkHighRatio
        {
            get { return _dclkHighRatio; }
            set
            {
                // A percentage. SaveDclkHighRatioToReceiverCard turns it into a count of high
                // cycles within the DCLK unit cycle.
                if (_dclkHighRatio == value) return;
                _dclkHighRatio = value;
                RaisePropertyChanged("DclkHighRatio");
                SaveDclkHighRatioToReceiverCard();

            }
        }

        /// <summary>
        ///  第二行第四列空列 (UI只是为了排版好看而已)
        /// </summary>
        public int Line2Col4Empty { get; set; }

        private string _gclkFreq;
        /// <summary>
        /// GCLK频率
        /// </summary>
        public string GclkFreq
        {
            get { return _gclkFreq; }
            set
            {
                _gclkFreq = value;
                RaisePropertyChanged("GclkFreq");
                // UpdateCapability assigns this from the calculator. SaveGclk then stores the DCLK
                // key and the parsed frequency.
                SaveGclk();
            }
        }

        private string _dllFreq;
        public string DLLFreq
        {
            get { return _dllFreq; }
            set
            {
                if (_dllFreq == value) return;
                _dllFreq = value;
                RaisePropertyChanged("DLLFreq");

                // Drops the last three characters, a unit suffix such as MHz, and parses the rest.
                // SaveDllBit compares the result with 250.
                var fMhz = _dllFreq.Substring(0, _dllFreq.Length - 3);
                var parsedFreq = float.Parse(fMhz);
                SaveDllBit(parsedFreq);
            }
        }

        private KeyAndValue _m;
        /// <summary>
        /// P
        /// </summary>
        public KeyAndValue M
        {
            get { return _m; }
            set
            {
                // A null value is ignored. When the register field holds 4, 5 or 6, UpdatePUI
                // finds no list entry, and M keeps its previous selection.
                if (_m == value || value == null) return;
                _m = value;
                RaisePropertyChanged("M");
                SaveM();
                UpdateCapability();

                // 更新隔断时间
                if (ExtendViewModel != null)
                {
                    ExtendViewModel.UpdateTdeadtimse(ExtendViewModel.Tdeadtime);
                    ExtendViewModel.UpdateTdummytime(ExtendViewModel.Tdummytime);
                    ExtendViewModel.UpdateTbegainTimes(ExtendViewModel.Tvsyncdeadtime);
                }
            }
        }

        private KeyAndValue _dIV;
        public KeyAndValue DIV
        {
            get { return _dIV; }
            set
            {
                // A null value is ignored. When the register field holds 2, 4 or 6, UpdateDIVUI
                // finds no list entry, and DIV keeps its previous selection.
                if (DIV == value || value == null) return;
                _dIV = value;
                RaisePropertyChanged("DIV");
                SaveDIV();
                UpdateCapability();

                // 更新隔断时间
                if (ExtendViewModel != null && ExtendViewModel.Tdeadtime != null && ExtendViewModel.Tdummytime != null && ExtendViewModel.Tvsyncdeadtime != null)
                {
                    // Unlike the DclkFreq and M setters, this refresh runs only when all three
                    // timing values are non-null.
                    ExtendViewModel.UpdateTdeadtimse(ExtendViewModel.Tdeadtime);
                    ExtendViewModel.UpdateTdummytime(ExtendViewModel.Tdummytime);
                    ExtendViewModel.UpdateTbegainTimes(ExtendViewModel.Tvsyncdeadtime);
                }
            }
        }

        public int PartNumPerRef
        {
            get { return _partNumPerRef; }
            set
            {
                if (_partNumPerRef == value) return;
                _partNumPerRef = value;
                RaisePropertyChanged("PartNumPerRef");
                // The part count is written to the register before the RefNumPer list is rebuilt,
                // so the list length follows the new value.
                SavePartNumPerRef();
                UpdateRefNumPer_ItemSourseItemList();
                UpdateCapability();
            }
        }
        #endregion

        /// <summary>
        /// 回刷次数
        /// </summary>
        private int nTimesRefreshFun = 0x1;
        public int NTimesRefreshFun
        {
            get
            {
                return nTimesRefreshFun;
            }

            set
            {
                if (nTimesRefreshFun == value)
                    return;
                nTimesRefreshFun = value;
                RaisePropertyChanged("NTimesRefreshFun");
                // Repeat-enable bits 4..3 of Blue word 3 get 3 when more than one refresh is
                // chosen, and 0 otherwise. Saverepeat then stores the count itself as count - 1 in
                // bits 2..0.
                Setallrepeaten(value > 1 ? 0x1 : 0x0);
                Saverepeat();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 曾属性改变UI
        /// </summary>
        private uint _refNumPer;
        public uint RefNumPer
        {
            get { return _refNumPer; }
            set
            {
                if (_refNumPer == value) return;
                // A value outside the list becomes 0, the uint default returned by FirstOrDefault.
                _refNumPer = RefNumPer_ItemSourse.FirstOrDefault(x => x == value);
                RaisePropertyChanged("RefNumPer");
                Saveallrepeat();       
                UpdateCapability();
            }
        }

        private bool grayScaleEnhanceMode;
        public bool GrayScaleEnhanceMode
        {
            get { return grayScaleEnhanceMode; }
            set
            {
                if (grayScaleEnhanceMode == value)
                    return;

                grayScaleEnhanceMode = value;
                // The flag changes before the enhance bit is saved, so UpdateGrayDepthControlState
                // still sees the old register bit, finds it different and adjusts GrayDepth.
                // SaveGrayScaleEnhanceMode then writes the new bit.
                UpdateGrayDepthControlState(value);
                SaveGrayScaleEnhanceMode();
                RaisePropertyChanged("GrayScaleEnhanceMode");
                UpdateCapability();
            }
        }

        /// <summary>
        /// Part counts 1, 2, 4 and 8, which are 2^0..2^3, the values the two-bit field in Red word
        /// 0 bits 3..2 can hold.
        /// </summary>
        private void InitPartNumPerRefItemSourse()
        {
            PartNumPerRef_ItemSourse.Clear();

            PartNumPerRef_ItemSourse.Add(1);
            PartNumPerRef_ItemSourse.Add(2);
            PartNumPerRef_ItemSourse.Add(4);
            PartNumPerRef_ItemSourse.Add(8);
        }

        /// <summary>
        /// 初始化DCLK频率下拉列表项
        /// </summary>
        private void InitDclkFreqItemList()
        {
            // The list is built only once Registers has been set, so calls made before Init leave
            // it empty.
            if (_receiverConstData == null) return;

            if (Registers == null)
            {
                return;
            }

            _dclkDclock_ItemSourse.Clear();

            //DCLK_UNIT_CYCLE的取值范围是32~4
            for (var i = SHIFT_UNIT_MAX; i >= SHIFT_UNIT_MIN; i--)
            {
                // Examples: i = 32 gives 125/64 = 1.95, shown as "1.95MHz" with Key 64. i = 5
                // gives 125/10 = 12.50 with Key 10.
                var val = 125f / (i * 2f);
                var strValue = val.ToString("f2");

                KeyAndValue keyAndValue = new KeyAndValue() { DispalyName = strValue + "MHz", Value = (uint)i, Key = i * 2 };

                var hasSameItem = _dclkDclock_ItemSourse.Any(x => x.DispalyName.Equals(strValue));

                if (hasSameItem) continue;

                _dclkDclock_ItemSourse.Add(keyAndValue);
            }

            RaisePropertyChanged("DclkFreq_ItemSourse");
        }

        /// <summary>
        /// 初始化DClock相位下拉列表项
        /// </summary>
        private void InitDclkPhaseItemList()
        {
            if (_receiverConstData == null) return;

            // Remembers the saved phase so it can be restored after the list is rebuilt.
            uint dclkPhaseBefore = _receiverCard.ConstData.CapabilityParam.DclkPhase;

            _dclkPhase_ItemSourse.Clear();

            // One phase per DCLK unit cycle: DclkUnitCycle 8 gives phases 0..7, and 0 gives an
            // empty list.
            for (byte i = 0; i < _receiverCard.ConstData.CapabilityParam.DclkUnitCycle; i++)
            {
                _dclkPhase_ItemSourse.Add(i);
            }

            DclkPhase_ItemSourse = _dclkPhase_ItemSourse;

            // Clamps the phase to the last entry. For example, a saved phase of 10 with phases
            // 0..7 becomes 7.
            if ((DclkPhase_ItemSourse.Count > 0) && (dclkPhaseBefore > DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1]))
            {
                dclkPhaseBefore = DclkPhase_ItemSourse[DclkPhase_ItemSourse.Count - 1];
            }

            // Sets the field directly, bypassing the DclkPhase setter, so nothing is saved here.
            // If the list is empty, the phase becomes 0.
            _dclkPhase = DclkPhase_ItemSourse.FirstOrDefault(x => x == dclkPhaseBefore);
            RaisePropertyChanged("DclkPhase");
        }

        /// <summary>
        /// 初始化曾属性下拉列表项
        /// </summary>
        private void InitRefNumPer_ItemSourseItemList()
        {
            if (_receiverCard == null) return;
            // Runs only on the first Init. It appends 0..127, 128 entries, to the existing
            // collection.
            for (uint i = 0; i <= 127; i++)
            {
                _refNumPer_ItemSourse.Add(i);
            }

            RaisePropertyChanged("RefNumPer_ItemSourse");
        }

        /// <summary>
        /// 初始化P下拉列表项
        /// </summary>
        private void InitPItemList()
        {
            // Key is the raw value of Red word 1 bits 12..10. SaveM derives the multiplier as 12 +
            // 2·min(Key, 4), so Key 7 gives 20 and Key 2 gives 16, matching the display names.
            M_ItemSourse = new ObservableCollection<KeyAndValue>
            {
                new KeyAndValue { Key = 0, DispalyName = "12"},
                new KeyAndValue { Key = 1, DispalyName = "14"},
                new KeyAndValue { Key = 2, DispalyName = "16"},
                new KeyAndValue { Key = 3, DispalyName = "18"},
                new KeyAndValue { Key = 7, DispalyName = "20"}
            };
        }


        /// <summary>
        /// 初始化DIV下拉列表项
        /// </summary>
        private void InitDIVItemList()
        {
            // Key is the raw value of Blue word 0 bits 10..8. SaveDIV stores Key + 1 as
            // GclkFreqDIV, so keys 0, 1, 3, 5 and 7 give 1, 2, 4, 6 and 8.
            DIV_ItemSourse = new ObservableCollection<KeyAndValue>
            {
                new KeyAndValue { Key = 0, DispalyName = "1"},
                new KeyAndValue { Key = 1, DispalyName = "2"},
                new KeyAndValue { Key = 3, DispalyName = "4"},
                new KeyAndValue { Key = 5, DispalyName = "6"},
                new KeyAndValue { Key = 7, DispalyName = "8"}
            };
        }

        private void InitGrayDepth_ItemSourse()
        {
            // Depths 13..16 match the two-bit field in Red word 0 bits 6..5, which holds 16 -
            // depth.
            GrayDepth_ItemSourse = new ObservableCollection<int>
            {   
                13, 14, 15, 16
            };
        }


        /// <summary>
        /// 更新曾属性下拉列表项
        /// </summary>
        private void UpdateRefNumPer_ItemSourseItemList()
        {
            if (_receiverCard == null || Registers == null || _refNumPer_ItemSourse == null)
                return;

            // Current per-reference repeat count, read from Green word 3 bits 6..0.
            var refNum = UIntOperation.GetBitsValue(Registers[3].G, 6, 0);

            _refNumPer_ItemSourse = new ObservableCollection<uint>();
            // Example: part field 2 (4 parts) gives 16 × 4 = 64 entries, 0..63. Field 0 gives 16
            // entries.
            uint maxRefNum = (16 * (uint)Math.Pow(2, UIntOperation.GetBitsValue(Registers[0].R, 3, 2)));

            for (uint i = 0; i < maxRefNum; i++)
            {
                _refNumPer_ItemSourse.Add(i);
            }

            RefNumPer_ItemSourse = _refNumPer_ItemSourse;

            // A stored count at or beyond the last entry is clamped to it. With 64 entries, 100
            // becomes 63.
            if (_refNumPer_ItemSourse.Count > 0 && refNum >= _refNumPer_ItemSourse[_refNumPer_ItemSourse.Count - 1])
            {
                refNum = _refNumPer_ItemSourse[_refNumPer_ItemSourse.Count - 1];
            }

            _refNumPer = _refNumPer_ItemSourse.FirstOrDefault(x => x == refNum);
            RaisePropertyChanged("RefNumPer");

            // The field was set without the setter, so the possibly clamped value is written back
            // to the registers explicitly here.
            Saveallrepeat();
        }

        /// <summary>
        /// 从寄存器中更新曾属性界面
        /// </summary>
        private void UpdateRefNumPer()
        {
            if (_receiverCard == null) return;
            // Assigns through the RefNumPer setter, which writes the register and recalculates
            // whenever the value changes.
            var refNum = UIntOperation.GetBitsValue(Registers[3].G, 6, 0);
            RefNumPer = RefNumPer_ItemSourse.FirstOrDefault(p => p == refNum);
        }


        /// <summary>
        /// 从寄存器中更新回刷次数界面
        /// </summary>
        private void UpdateRepeatRefresh()
        {
            if (_receiverCard == null) return;
            // The register holds count - 1, so field values 0..7 give 1..8 refreshes. The setter
            // also rewrites the enable bits.
            NTimesRefreshFun = (int)UIntOperation.GetBitsValue(Registers[3].B, 2, 0) + 1;
        }

        /// <summary>
        /// 更新灰度增强模式开启状态
        /// </summary>
        private void UpdateGrayScaleEnhanceMode()
        {
            if (Registers == null) return;

            // Nothing to refresh when the enhance bit in Blue word 0 bit 12 already matches the
            // flag.
            if (UIntOperation.GetBitsValue(Registers[0].B, 12, 12) ==
                (grayScaleEnhanceMode ? 1 : 0)) return;

            grayScaleEnhanceMode = UIntOperation.GetBitsValue(Registers[0].B, 12, 12) == 1;
            // The flag is taken from the register before this call. UpdateGrayDepthControlState
            // therefore sees the two as equal and returns without shifting GrayDepth while the
            // registers are being read.
            UpdateGrayDepthControlState(GrayScaleEnhanceMode);

            RaisePropertyChanged("GrayScaleEnhanceMode");
        }

        private void UpdatePartNumPerRef()
        {
            if (_receiverCard == null) return;
            // Field values 0..3 give 1, 2, 4 or 8 parts. Any value not in the list falls back to
            // the first list item.
            var tmpValue = Math.Pow(2, UIntOperation.GetBitsValue(Registers[0].R, 3, 2));
            bool isExist = false;
            foreach (var item in PartNumPerRef_ItemSourse)
            {
                if (item == tmpValue)
                {
                    PartNumPerRef = item;
                    RaisePropertyChanged("PartNumPerRef");
                    isExist = true;
                    break;
                }
            }

            if (isExist == false && PartNumPerRef_ItemSourse.Count > 0)
            {
                PartNumPerRef = PartNumPerRef_ItemSourse[0];
                RaisePropertyChanged("PartNumPerRef");
            }
        }

        private void UpdateDclkFreqUI()
        {
            if (_receiverConstData == null || IsItemSourceNullOrEmpty(DclkFreq_ItemSourse)) return;

            if (_receiverCard == null || Registers == null
                || Registers.Count < _receiverCard.ConstData.ChipRegisterGroups.Length)
            {
                return;
            }

            // DclkUnitCycle was saved as the item Key, so looking up that Key restores the same
            // item. The DclkFreq setter then rebuilds the phase list.
            DclkFreq = DclkFreq_ItemSourse.FirstOrDefault(x => x.Key == (int)_receiverConstData.CapabilityParam.DclkUnitCycle);
        }

        /// <summary>
        /// 更新DCLK相位界面
        /// </summary>
        private void UpdateDclkPhaseUI()
        {
            if (_receiverCard == null || Registers == null
                || Registers.Count < _receiverCard.ConstData.ChipRegisterGroups.Length)
            {
                return;
            }

            // The phase comes from CapabilityParam rather than from a register field.
            DclkPhase = _receiverConstData.CapabilityParam.DclkPhase;
        }

        /// <summary>
        /// 更新DCLK占空比界面
        /// </summary>
        private void UpdateDclkHighRatioUI()
        {
            if (_receiverCard == null || Registers == null
                || Registers.Count < _receiverCard.ConstData.ChipRegisterGroups.Length)
            {
                return;
            }

            // The duty ratio comes from the V member of word 0, bits 8..2.
            DclkHighRatio = (byte)UIntOperation.GetBitsValue(Registers[0].V, 8, 2);
        }

        private void UpdatePUI()
        {
            if (_receiverCard == null || Registers == null
                || Registers.Count < _receiverCard.ConstData.ChipRegisterGroups.Length)
            {
                return;
            }

            var p = (int)UIntOperation.GetBitsValue(Registers[1].R, 12, 10);
            // The raw field is matched against the M_ItemSourse keys. No match yields null, which
            // the M setter ignores.
            M = M_ItemSourse.FirstOrDefault(x => x.Key == p);
        }

        private void UpdateDIVUI()
        {
            if (_receiverCard == null || Registers == null
                || Registers.Count < _receiverCard.ConstData.ChipRegisterGroups.Length)
            {
                return;
            }

            var div = (int)UIntOperation.GetBitsValue(Registers[0].B, 10, 8);
            // The raw field is matched against the DIV_ItemSourse keys. No match yields null,
            // which the DIV setter ignores.
            DIV = DIV_ItemSourse.FirstOrDefault(x => x.Key == div);
        }

        /// <summary>
        /// 从寄存器里更新灰度界面
        /// </summary>
        private void UpdateGrayDepth()
        {
            if (_receiverCard == null) return;

            var result = false;
            // Example: field value 2 gives depth 14. Field values 0..3 map to depths 16..13.
            var grayDepth = 16u - UIntOperation.GetBitsValue(Registers[0].R, 6, 5);
            foreach (var item in GrayDepth_ItemSourse)
            {
                if (item == grayDepth)
                {
                    // Sets the field directly, so the setter's save and recalculation do not run
                    // while reading from registers.
                    _grayDepth = item;
                    RaisePropertyChanged("GrayDepth");
                    result = true;
                    
                    break;
                }
            }

            if (result == false && GrayDepth_ItemSourse.Count > 0)
            {
                _grayDepth = GrayDepth_ItemSourse[0];
                RaisePropertyChanged("GrayDepth");
            }
        }

        private void UpdateGrayDepthState()
        {
            var comboxControl =
                        ExpandHelper.FindFrequencyControl("GrayDepth", FreqyencyGroupEnum.FinallyCommon)
                        as NovaComboBox;
            if (comboxControl != null)
            {
                // The GrayDepth combo is disabled while the enhance bit is set.
                var enhanceModeOn = UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[0].Blue, 12, 12) == 1;
                ComboxControlOperation.SetControlEnableValue(comboxControl, !enhanceModeOn);
            }
        }

        /// <summary>
        /// 更新灰度下拉框的可用状态
        /// </summary>
        /// <param name="enabled"></param>
        private void UpdateGrayDepthControlState(bool enabled)
        {
            var registerValue = UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[0].Blue, 12, 12);
            // Leaves the depth alone when the stored enhance bit already equals the flag, as it
            // does when the mode is being read back from registers.
            if (registerValue == (grayScaleEnhanceMode ? 1u : 0u))
            {
                return;
            }

            var comboxControl =
                       ExpandHelper.FindFrequencyControl("GrayDepth", FreqyencyGroupEnum.FinallyCommon)
                       as NovaComboBox;
            if (comboxControl != null)
            {
                ComboxControlOperation.SetControlEnableValue(comboxControl, !enabled);
                // Turning the mode on raises the depth by one, capped at 16 (15 becomes 16).
                // Turning it off lowers it by one. Each assignment goes through the GrayDepth
                // setter, which saves and recalculates.
                if (enabled && GrayDepth < 16)
                {
                    GrayDepth += 1;
                }
                if (!enabled)
                {
                    GrayDepth -= 1;
                }
            }
        }

        /// <summary>
        /// 开启/关闭回刷
        /// </summary>
        /// <param name="value"></param>
        private void Setallrepeaten(int value)
        {
            if (Registers != null)
            {
                // value × 3 sets both bits 4..3 when value is 1 and clears them when value is 0.
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Blue, 3, 4, 3, (uint)(value * 3));
            }

            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Blue, 3, 4, 3, (uint)(value * 3));
            }
        }

        #region save memeber

        /// <summary>
        /// 保存Gclk
        /// </summary>
        private void SaveGclk()
        {
            if (_receiverCard == null || DclkFreq == null) return;
            // GclkUnitCycle mirrors the DCLK Key, for example 10 for the 12.50 MHz entry.
            _receiverCard.ConstData.CapabilityParam.GclkUnitCycle = (uint)DclkFreq.Key;

            var gclkString = _gclkFreq.Replace("MHz", "");

            float gclk;
            // The MHz suffix is removed before parsing. If parsing fails, TargetGclk keeps its
            // previous value.
            if (float.TryParse(gclkString, out gclk))
            {
                // 设置GCLK的值
                _receiverCard.ConstData.CapabilityParam.TargetGclk = gclk;
            }
        }

        /// <summary>
        /// 保存每组的扫描行数
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_receiverCard == null) return;
            _receiverCard.ConstData.CapabilityParam.SubFields = (uint)PartNumPerRef;

            // Example: 8 parts gives log2 = 3, which is stored in Red word 0 bits 3..2. DR is then
            // -1 and exp is 0.5.
            var log2 = Math.Log(PartNumPerRef, 2);
            var value = (byte)log2;

            var DR = log2 - 4;

            var exp = Math.Pow(2, DR);

            var GLOBAL_CNTR_NUM_RED = (int)UIntOperation.GetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[0].Red, 6, 5);

            // The GCLK block count is 2^(16 - field) / 16. Field 0 gives 4096, and field 2 gives
            // 1024.
            var normGain = (int)Math.Pow(2, 16 - GLOBAL_CNTR_NUM_RED) / 16; // gclk 块数

            var gclk_num = normGain / exp;  // 需要的gclk块数

            // Continuing the example: 4096 / 0.5 = 8192, so 8191 goes into bits 15..0 of VRed in
            // receiver register group 6. This value is written to the receiver card only.
            _receiverCard.ConstData.ChipRegisterGroups[6].VRed = UIntOperation.SetBitsValue(_receiverCard.ConstData.ChipRegisterGroups[6].VRed, 15, 0, (uint)gclk_num-1);

            WriteRegisterHelper.WriteRegister(Registers, RGBType.Red, 0, 3, 2, value);

            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Red, 0, 3, 2, value);
        }

        /// <summary>
        /// 保存彩模式百分比增强模式开启状态
        /// </summary>
        private void SaveGrayScaleEnhanceMode()
        {
            if (Registers != null)
            {
                // The enhance flag goes to Blue word 0 bit 12, which UpdateGrayScaleEnhanceMode
                // and UpdateGrayDepthState read.
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Blue,
                                                          0, 12, 12, (uint)(GrayScaleEnhanceMode ? 1 : 0));
            }

            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Blue,
                                                          0, 12, 12, (uint)(GrayScaleEnhanceMode ? 1 : 0));

            }
        }

        /// <summary>
        /// 保存Dclk到数据管理层
        /// </summary>
        private void SaveDclkFreqToReceiverCard()
        {
            if (_receiverConstData == null) return;
            // DclkUnitCycle is set to Key, which is twice the loop index, for example 64 for 1.95
            // MHz.
            if (DclkFreq != null)
            {
                //保存属性到数据管理层
                _receiverConstData.CapabilityParam.DclkUnitCycle = (uint)DclkFreq.Key;
            }
        }

        /// <summary>
        /// 保存Dclk相位到数据管理层
        /// </summary>
        private void SaveDclkPhaseToReceiverCard()
        {
            if (_receiverConstData == null) return;
            //保存属性到数据管理层
            _receiverConstData.CapabilityParam.DclkPhase = DclkPhase;
        }

        /// <summary>
        /// 保存Dclk占空比到数据管理层
        /// </summary>
        private void SaveDclkHighRatioToReceiverCard()
        {
            if (_receiverConstData == null || Registers == null || Registers.Count <= 0) return;
            _receiverConstData.CapabilityParam.DclkHighRatio = DclkHighRatio;
            //寄存器
            WriteRegisterHelper.WriteRegister(Registers, RGBType.VRed, 0, 8, 2, DclkHighRatio);
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.VRed, 0, 8, 2, DclkHighRatio);
            // Example: 50% of unit cycle 8 gives 4 high cycles. 100% gives 8, which the next line
            // caps at 7, one less than the cycle.
            byte high = Convert.ToByte((DclkHighRatio * _receiverConstData.CapabilityParam.DclkUnitCycle) / 100);
            high = (byte)Math.Min(high, _receiverConstData.CapabilityParam.DclkUnitCycle - 1);
            _receiverConstData.CapabilityParam.DclkHigh = high;
        }

        /// <summary>
        /// 保存M到数据管理层
        /// </summary>
        private void SaveM()
        {
            // Example: Key 2 gives 16, and Key 7 is capped at 4, giving 20. The raw Key goes into
            // Red word 1 bits 12..10.
            _receiverCard.ConstData.CapabilityParam.GclkFreqM =
                (byte)((12) + (2 * (Math.Min(M.Key, 4))));

            //寄存器
            if (Registers != null)
            {
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Red, 1, 12, 10, (uint)M.Key);
            }

            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Red, 1, 12, 10, (uint)M.Key);
            }
        }

        /// <summary>
        /// 保存DIV到数据管理层
        /// </summary>
        private void SaveDIV()
        {
            // Example: Key 5 gives 6. The raw Key goes into Blue word 0 bits 10..8.
            _receiverCard.ConstData.CapabilityParam.GclkFreqDIV = (byte)((DIV.Key) + 1);

            //寄存器
            if (Registers != null)
            {
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Blue, 0, 10, 8, (uint)DIV.Key);
            }

            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Blue, 0, 10, 8, (uint)DIV.Key);
            }
        }

        private void Saverepeat()
        {
            if (Registers != null)
            {
                // Stored as count - 1, so 3 refreshes writes 2 to Blue word 3 bits 2..0.
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Blue, 3, 2, 0, (uint)(NTimesRefreshFun - 1));
            }

            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Blue, 3, 2, 0, (uint)(NTimesRefreshFun - 1));

            }
        }

        /// <summary>
        /// 保存每个Reference回刷次数
        /// </summary>
        private void Saveallrepeat()
        {
            if (Registers != null)
            {
                // RefNumPer goes into Green word 3 bits 6..0, the field that UpdateRefNumPer
                // reads.
                WriteRegisterHelper.WriteRegister(Registers, RGBType.Green, 3, 6, 0, RefNumPer);
            }
            if (_receiverCard != null)
            {
                WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Green, 3, 6, 0, RefNumPer);
            }
        }

        /// <summary>
        /// 灰度
        /// </summary>
        private void SaveGrayDepth()
        {
            if ((Registers == null) || (Registers.Count <= 0) || _receiverCard == null) return;
            _receiverCard.ConstData.CapabilityParam.GrayDepth = (uint)_grayDepth;
            // Stored as 16 - depth: depth 14 writes 2, and depth 16 writes 0.
            WriteRegisterHelper.WriteRegister(Registers, RGBType.Red, 0, 6, 5, (uint)(16 - _grayDepth));
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Red, 0, 6, 5, (uint)(16 - _grayDepth));
        }
        #endregion

        /// <summary>
        /// 保存DLL BIT
        /// </summary>
        /// <param name="parsedFreq"></param>
        private void SaveDllBit(float parsedFreq)
        {
            // Sets Red word 1 bits 9..8 to 1 above 250 MHz and to 0 otherwise. For example, 300
            // writes 1 and 250 writes 0.
            WriteRegisterHelper.WriteRegister(Registers, RGBType.Red, 1, 9, 8, (uint)(parsedFreq > 250 ? 1 : 0));
            WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.Red, 1, 9, 8, (uint)(parsedFreq > 250 ? 1 : 0));
        }

        public override void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            Registers = regs;
            Chip = chipTemp;
            FrequencyModel = frequencyModel;
            // The lists must exist before UpdateReceiverCardToUIParam, because its lookups return
            // null or fall back to defaults when the lists are empty.
            if (isFirst)
            {
                // DCLK list first, since it needs the Registers set above. The phase list comes
                // next because it reads the saved DclkUnitCycle.
                InitDclkFreqItemList();
                InitDclkPhaseItemList();
                InitPItemList();
                InitDIVItemList();
                InitGrayDepth_ItemSourse();
                InitRefNumPer_ItemSourseItemList();
                InitPartNumPerRefItemSourse();
            }

            UpdateReceiverCardToUIParam();

            UpdateCapability();
        }

        public override void SetScanCountToRegister(List<Register> registers, ushort index, byte startBit, byte endBit)
        {
            if (registers == null || registers.Count < 1) return;

            var s = (byte)_receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType;

            // The module scan type is stored minus one in Red word 0 bits 12..8. For example, scan
            // type 16 writes 15.
            WriteRegisterHelper.SaveRegister(_receiverCard, registers, RGBType.Red, 0, 12, 8, (ushort)(s - 1));
        }

        public override void RegisterUpdateCapability(float vsfreq = -1)
        {
            // Skips when module info is missing or while sending. It also skips when vsfreq
            // differs from this model's fixed value, so only the entry for the matching frequency
            // reacts.
            if (_receiverCard.ConstData.CabinetConstructionInfo == null ||
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos == null ||
                vsfreq != FrequencyModel.FixedValue ||
                CommonConstValue.Instance.IsSending)
                return;

            if (CommonConstValue.Instance.IsCaculateChipParam)
                return;

            var tmpModel_ST = _receiverCard.ChipList?[_receiverCard.SelectChipModelIndex] as IChipCommon;
            var tmpModel_MT = Chip as IChipCommon;

            // Syncs only when the card's selected chip model and this Chip report the same
            // ModeName.
            if (tmpModel_ST == null || tmpModel_MT == null || tmpModel_ST.ModeName != tmpModel_MT.ModeName)
                return;

            SyncRegisterData();
            UpdateCapability();
        }

        public override AddFrequencyModel GetFrequencyModel()
        {
            var newChip = ChipCommon.ConstValue.NowSelectChipCommon as SupportFrequencyV3_1.Chip_MBI5762A_ND;
            if (newChip != null)
            {
                // The position of this instance in CardParam selects its frequency defaults. A
                // position outside FrequencyDefaults returns null.
                int i = newChip.CardParam.IndexOf(this);
                if (i < 0 || i >= newChip.FrequencyDefaults.Count)
                {
                    return null;
                }
             
                return newChip.FrequencyDefaults[i];
            }
            else
            {
                // Otherwise the selected chip is cast to Chip_MBI5762A_ND. That cast throws if the
                // chip is neither type.
                var chip = (Chip_MBI5762A_ND)ChipCommon.ConstValue.NowSelectChipCommon;
                int i = chip.CardParam.IndexOf(this);
                if (i < 0)
                {
                    return null;
                }
                return chip.FrequencyDefaults[i];
            }
        }

        /// <summary>
        /// 保存UI参数到数据管理层
        /// </summary>
        public override void SaveUIParamToReceiverCard()
        {
            if (_receiverCard == null) return;
            // The base class saves its own parameters first, then each field here is written to
            // both stores.
            base.SaveUIParamToReceiverCard();

            SaveDclkFreqToReceiverCard();               //保存Dclk到数据管理层
            SaveDclkPhaseToReceiverCard();              //保存Dclk相位到数据管理层
            SaveDclkHighRatioToReceiverCard();          //保存Dclk占空比到数据管理层

            SaveM();                                    //保存M到数据管理层
            Saverepeat();
            SaveDIV();

            SaveGrayDepth();                            //保存灰度
            // SavePartNumPerRef reads Red bits 6..5 of receiver group 0, the field SaveGrayDepth
            // writes. Calling it afterwards lets the GCLK block count use the saved depth.
            SavePartNumPerRef();
            SaveGrayScaleEnhanceMode();
            Saveallrepeat();
        }

        /// <summary>
        /// 更新寄存器到UI参数
        /// </summary>
        public override void UpdateReceiverCardToUIParam()
        {
            // DCLK frequency comes before phase: the DclkFreq setter rebuilds the phase list that
            // UpdateDclkPhaseUI then selects from.
            UpdateDclkFreqUI();                 //Dclk时钟频率
            UpdateDclkPhaseUI();                //Dclk相位           
            UpdateDclkHighRatioUI();            //Dclk占空比          
            UpdatePUI();                        //P
            UpdateDIVUI();                      //DIV
            UpdateGrayDepth();                  //灰度
            UpdatePartNumPerRef();
            UpdateGrayScaleEnhanceMode();       //灰度增强模式
            UpdateRepeatRefresh();
            // RefNumPer is read while the list still spans 0..127. The next call resizes the list
            // to the part count and clamps the value.
            UpdateRefNumPer();
            UpdateRefNumPer_ItemSourseItemList();

            base.UpdateReceiverCardToUIParam();
        }

        /// <summary>
        /// 计算参数并且发送消息到界面更新UI
        /// </summary>
        public override void UpdateCapability(float vsfreq = -1)
        {
            // Frequency priority: 60 by default, replaced by FrequencyModel.FixedValue, then by
            // vsfreq unless vsfreq is -1.
            float fixedValue = 60.0f;
            if (Chip == null || _receiverCard == null || Registers == null) return;

            if (FrequencyModel != null)
            {
                fixedValue = FrequencyModel.FixedValue;
            }

            if (vsfreq != -1)
            {
                fixedValue = vsfreq;
            }
            //计算参数
            _caculator.UpdateCapability<ModuleChipType>(_receiverCard, fixedValue, false);

            //刷新帧频
            try
            {
                // Example: RefNumPerVs 4 at 60 Hz gives a refresh rate of 240.
                RefreshRate = (int)(_receiverCard.ConstData.CapabilityParam.RefNumPerVs * fixedValue);
                if (DclkFreq != null && DclkFreq.Value != null)
                {
                    // The display name minus "MHz" is the DCLK in MHz, for example "12.50". Both
                    // calculator calls receive that number.
                    var dclk = DclkFreq.DispalyName.Substring(0, DclkFreq.DispalyName.Length - 3);
                    GclkFreq = _caculator.GetGclkFreq(float.Parse(dclk));
                    DLLFreq = _caculator.GetDLLFreq(float.Parse(dclk));
                }

                if (_receiverConstData.CapabilityParam.BrightEfficiency >= 0)
                {
                    // The value is multiplied by 100 and rounded to two places, so 0.8532 becomes
                    // 85.32. Negative values leave the property unchanged.
                    BrightEfficiency = (float)Math.Round(_receiverConstData.CapabilityParam.BrightEfficiency * 100d, 2);
                }
                SetGrayScaleEnhanceStatus();
            }
            catch (DivideByZeroException v)
            {
                // Only DivideByZeroException is logged here; other exceptions leave the method.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "计算参数错误",
                    Content = "Function = UpdateCapability, Exception=" + v.StackTrace,
                    ErrLevel = ErrLevel.Log
                });
            }

            // Control colours and states are refreshed even after a logged calculation error.
            SetControlStatus();
        }

        public override void SetControlStatus()
        {
            if (CommonConstValue.Instance.IsSending)
            {
                // Control styling is left untouched while parameters are being sent.
                return;
            }

            SetControlRed();
            SetControlEnable();
        }
        /// <summary>
        /// 控制界面控件为红色
        /// </summary>
        public void SetControlRed()
        {
            if (_receiverCard == null) return;
            var gclk = ExpandHelper.FindFrequencyControl("GclkFreq", FreqyencyGroupEnum.FinallyCommon) as NovaTextBlock;
            var dclkComb = ExpandHelper.FindFrequencyControl("DclkFreq", FreqyencyGroupEnum.FinallyCommon) as NovaComboBox;
            var pComb = ExpandHelper.FindFrequencyControl("M", FreqyencyGroupEnum.FinallyCommon) as NovaComboBox;
            var divComb = ExpandHelper.FindFrequencyControl("DIV", FreqyencyGroupEnum.FinallyCommon) as NovaComboBox;

            //控制当前dll是否超频
            if (pComb != null && _dllFreq != null)
            {
                // 允许 28.8~400 MHz 区间
                var p = _dllFreq.Substring(0, _dllFreq.Length - 3);
                var d = float.Parse(p);
                // A DLL frequency outside 28.8..400 MHz marks the M combo as an error.
                pComb.IsError = d < 28.8 || d> 400;
            }

            //是否超频
            if (divComb != null)
            {
                var p = _gclkFreq.Substring(0, _gclkFreq.Length - 3);
                var d = float.Parse(p);

                // A GCLK above 183 MHz marks both M and DIV. At or below that limit DIV clears,
                // and M keeps the result of the DLL check.
                if (pComb != null && d > 183) pComb.IsError = true;
                divComb.IsError = d > 183;
            }

            //GCLK时钟周期数：
            if (gclk != null)
            {
                var gclkUnitNumPerScanActual = _caculator.GetTotalGclkUnitNumPerScan();
                var gclkUnitNumPerScanRequest = _caculator.GetGclkUnitNumPerScan(_receiverCard);

                // Marked as an error when the actual GCLK units per scan fall short of the count
                // the card requires.
                gclk.IsError = gclkUnitNumPerScanActual < gclkUnitNumPerScanRequest;
            }

            //设置亮度效率的error
            var brightnessControl = ExpandHelper.FindFrequencyControl("BrightEfficiency", FreqyencyGroupEnum.FinallyCommon) as NovaTextBlock;
            if (brightnessControl != null)
            {
                // The valid range is (0, 100]. Both branches notify so the bound text refreshes
                // with the new error state.
                if (this.BrightEfficiency <= 0 || this.BrightEfficiency > 100)
                {
                    brightnessControl.IsError = true;
                    RaisePropertyChanged("BrightEfficiency");
                }
                else
                {
                    brightnessControl.IsError = false;
                    RaisePropertyChanged("BrightEfficiency");
                }
            }

            //Dclk频率小于理论最小值时字体变红
            if (dclkComb != null && DclkFreq != null && FrequencyModel != null)
            {
                var min = _caculator.GetDclkFreMin(_receiverCard, FrequencyModel.FixedValue);
                // 125 / Key is the displayed DCLK in MHz, for example Key 10 gives 12.5. It is
                // shown as an error when it falls below the calculator's minimum for the fixed
                // frequency.
                dclkComb.IsError = 125 / (float)DclkFreq.Key < min;
            }
        }

        private void SetGrayScaleEnhanceStatus()
        {
            var comboxControl =
               ExpandHelper.FindFrequencyControl("GrayScaleEnhanceMode", FreqyencyGroupEnum.FinallyCommon)
               as NovaCheckBox;
            if (comboxControl == null)
                return;

            if (GrayScaleEnhanceMode)
            {
                comboxControl.IsEnabled = true;
            }
            else
            {
                // With the mode off, the checkbox is disabled only at depth 16. This matches
                // UpdateGrayDepthControlState, which raises the depth on enable only when it is
                // below 16.
                if (_grayDepth > 15)
                {
                    comboxControl.IsEnabled = false;
                }
                else
                {
                    comboxControl.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 控制界面控件的可用性
        /// </summary>
        public void SetControlEnable()
        {
            // The repeat-count control is handled only for the V3_1 chip type and is enabled
            // unless the count is 1.
            if (ChipCommon.ConstValue.NowSelectChipCommon is SupportFrequencyV3_1.Chip_MBI5762A_ND)
            {
                var repeatControl =
                    ExpandHelper.FindFrequencyControl("NTimesRefreshFun", FreqyencyGroupEnum.FinallyCommon)
                    as Common.Controls.NovaNumberField;
                if (repeatControl != null)
                {
                    repeatControl.IsEnabled = NTimesRefreshFun != 1;
                }
            }
            UpdateGrayDepthState();
            SetGrayScaleEnhanceStatus();

        }
        /// <summary>
        /// True for a null or empty list. The DCLK setters and UpdateDclkFreqUI use it to fill or
        /// guard a list on demand.
        /// </summary>
        private static bool IsItemSourceNullOrEmpty<T>(ObservableCollection<T> itemSource)
        {
            return itemSource == null || !(itemSource.Count > 0);
        }
    }
}
