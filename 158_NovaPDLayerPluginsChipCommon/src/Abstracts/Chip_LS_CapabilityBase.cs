/*
 * Connects the LS chip capability screen to a ChipLSExtendProperty object and to the
 * ConfigDll6619Sdk native library. Init parses the chip type, resets the native library for it,
 * loads a 4096-byte config table into it, and then pulls the resulting values into the bound
 * properties. UpdateLSExtendPropertyToUI writes the backing fields directly, so loading values
 * never triggers a save. A user edit goes through a setter into a Save* method, which updates
 * ChipLSExtend unless ConstValue.Instance.IsEditing is set. Some Save* methods also notify the
 * selected register control or re-read brightness efficiency, and most setters then call
 * UpdateCapability. The static Try* helpers use reflection on the receiver card's selected chip
 * model to find the live instance or its register view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Nova.PDLayer.Plugins.ChipCommon.AdjustControl.ViewModel;
using GalaSoft.MvvmLight;
using Newtonsoft.Json;
using ChipCommon.Enums;
using ChipCommon.Help;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Common.Controls;
using Common.Params;
using Nova.PDLayer.Plugins.ChipCommon.Module.UniformityControl;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Common.SmartSetting;
using ChipCommon.Native;
using Nova.DMLayer.Common;
using System.IO;
using ChipCommon.Model.LSExtend;
using Nova.SILayer.HardwareWrapper.FirmWare;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    public abstract class Chip_LS_CapabilityBase : Chip_CapabilityBase, ILSCapabilityBase
    {
        /// <summary>
        /// 频率外设
        /// </summary>
        public AddFrequencyModel FrequencyModel { get; set; }

        /// <summary>
        /// This is the extend object that every Save* method writes to and that the item-list
        /// rebuilds read from. Init and RefreshPerformanceFromLSExtend replace it, and
        /// ClearReferences nulls it; after that, every Save* returns without doing anything.
        /// </summary>
        private ChipLSExtendProperty _chipLSExtend;
        /// <summary>
        /// 芯片第三方的属性对应的信息
        /// </summary>
        public ChipLSExtendProperty ChipLSExtend
        {
            get { return _chipLSExtend; }
            set { _chipLSExtend = value; }
        }

        /// <summary>
        /// SetControlStatus reads these three flags. Setting them false here makes it collapse the
        /// CtrEndPoint, RowChangPoint and RowBlankingTime fields for this chip family.
        /// </summary>
        public Chip_LS_CapabilityBase()
            : base()
        {

            //6421能力集UI不处理三行消影
            CtrEndPointVisibility = false;
            RowChangPointVisibility = false;
            RowBlankingTimeVisibility = false;
        }

        /// <summary>
        /// InitDclkItemList fills this list, and each Key is the item's index in ShiftClockList.
        /// The JsonProperty Replace option on the property makes Json.NET assign a fresh collection
        /// during deserialization instead of adding items to an existing one.
        /// </summary>
        private ObservableCollection<KeyAndValue> _dclkClock_ItemSourse;
        /// <summary>
        /// DCLK
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public ObservableCollection<KeyAndValue> DclkClock_ItemSourse
        {
            get
            {
                return _dclkClock_ItemSourse;
            }
            set
            {
                _dclkClock_ItemSourse = value;
                RaisePropertyChanged("DclkClock_ItemSourse");
            }
        }
        private KeyAndValue _dclkClock;
        /// <summary>
        /// DCLK
        /// </summary>
        public virtual KeyAndValue DclkClock
        {
            get { return _dclkClock; }
            set
            {
                // A null selection is ignored, so the current item stays selected. A missing list
                // is also ignored here; the rebuild below only runs for an empty list.
                if (value == null || DclkClock_ItemSourse == null)
                {
                    return;
                }
                // An empty list is rebuilt from the stored extend object before matching, so a
                // selection can still succeed after a reload cleared the items.
                if (IsItemSourceNullOrEmpty(DclkClock_ItemSourse))
                {
                    InitDclkItemList(_chipLSExtend);
                }
                // The match is by Key, not by reference, so an item from an older list maps onto
                // the current list's instance. If no key matches, _dclkClock becomes null and
                // SaveDclkClock returns early. The notification fires before the save, and
                // UpdateCapability runs last.
                _dclkClock = DclkClock_ItemSourse.FirstOrDefault(x => value.Key == x.Key);
                RaisePropertyChanged("DclkClock");
                SaveDclkClock(_dclkClock);
                UpdateCapability();
            }
        }

        /// <summary>
        /// SCAN驱动IC级联个数
        /// </summary>
        private int _ICNumber;
        /// <summary>
        /// SCAN驱动IC级联个数
        /// </summary>
        public virtual int ICNumber
        {
            get { return _ICNumber; }
            // There is no equality guard, so setting the same value again still runs SaveICNumber.
            // That call rebuilds the item lists and notifies the register view.
            set
            {
                _ICNumber = value;
                SaveICNumber(_ICNumber);
                RaisePropertyChanged("ICNumber");
            }
        }

        /// <summary>
        /// SCAN驱动IC每行并行个数
        /// </summary>
        private int _ICNumPerLine;
        /// <summary>
        /// SCAN驱动IC每行并行个数
        /// </summary>
        public virtual int ICNumPerLine
        {
            // Like ICNumber, this setter writes through on every assignment, including one with an
            // unchanged value.
            get { return _ICNumPerLine; }
            set
            {
                _ICNumPerLine = value;
                SaveICNumPerLine(_ICNumPerLine);
                RaisePropertyChanged("ICNumPerLine");
            }
        }

        /// <summary>
        /// 最大分频
        /// </summary>
        private ObservableCollection<int> _maxRefreshRate_ItemSourse;
        /// <summary>
        /// 最大分频
        /// </summary>
        public ObservableCollection<int> MaxRefreshRate_ItemSourse
        {
            get { return _maxRefreshRate_ItemSourse; }
            set
            {
                _maxRefreshRate_ItemSourse = value;
                RaisePropertyChanged("MaxRefreshRate_ItemSourse");
            }
        }

        /// <summary>
        /// UpdateMaxRefreshRate sets this backing field without saving. The setter below saves
        /// first and then raises the notification.
        /// </summary>
        private int _maxRefreshRate;
        /// <summary>
        /// 最大分频
        /// </summary>
        public virtual int MaxRefreshRate
        {
            get { return _maxRefreshRate; }
            set
            {
                _maxRefreshRate = value;
                SaveMaxRefreshRate(_maxRefreshRate);
                RaisePropertyChanged("MaxRefreshRate");
            }
        }

        /// <summary>
        /// This value is for display only. Neither the setter nor the sync methods write it back to
        /// ChipLSExtend.
        /// </summary>
        private decimal _brightnessEfficiency;
        /// <summary>
        /// 亮度效率
        /// </summary>
        public virtual decimal BrightnessEfficiency
        {
            get { return _brightnessEfficiency; }
            set
            {
                // The value is rounded to two decimals through a string and a float. For example,
                // 1.236 gives "1.24", then 1.24f, then a decimal near 1.24. ToString and
                // float.Parse both use the current culture, so the decimal separator survives the
                // round trip.
                _brightnessEfficiency = (decimal)float.Parse(value.ToString("f2"));
                RaisePropertyChanged("BrightnessEfficiency");
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        private ObservableCollection<KeyAndValue> _dutyRation_ItemSourse;
        /// <summary>
        /// 占空比
        /// </summary>
        [JsonProperty(ObjectCreationHandling = ObjectCreationHandling.Replace)]
        public ObservableCollection<KeyAndValue> DutyRation_ItemSourse
        {
            get { return _dutyRation_ItemSourse; }
            set
            {
                _dutyRation_ItemSourse = value;
                RaisePropertyChanged("DutyRation_ItemSourse");
            }
        }

        /// <summary>
        /// The selected item's Key is the index into DutyRationList, and SaveDutyRation passes that
        /// index to ChipLSExtend.
        /// </summary>
        private KeyAndValue _dutyRation;
        /// <summary>
        /// 占空比
        /// </summary>
        public virtual KeyAndValue DutyRation
        {
            get { return _dutyRation; }
            set
            {
                if (value == null || DutyRation_ItemSourse == null)
                {
                    return;
                }
                if (IsItemSourceNullOrEmpty(DutyRation_ItemSourse))
                {
                    InitDutyRationItemList(_chipLSExtend);
                }
                // This matches by Key, as DclkClock does. If no key matches, _dutyRation is null
                // and SaveDutyRation skips the write.
                _dutyRation = DutyRation_ItemSourse.FirstOrDefault(x => value.Key == x.Key);

                RaisePropertyChanged("DutyRation");
                SaveDutyRation(_dutyRation);
                UpdateCapability();
            }
        }

        private int _clockPhase;
        /// <summary>
        /// 时钟相位
        /// </summary>
        public virtual int ClockPhase
        {
            get { return _clockPhase; }
            set
            {
                // The guard stops a binding that echoes the same value from saving again and
                // re-running UpdateCapability. Because UpdateLSExtendPropertyToUI fills the field
                // directly, the comparison is against the last loaded value.
                if (_clockPhase == value)
                {
                    return;
                }
                _clockPhase = value;
                SaveClockPhase(_clockPhase);
                RaisePropertyChanged("ClockPhase");
                UpdateCapability();
            }
        }

        private int _shiftLenth;
        /// <summary>
        /// 移位长度
        /// </summary>
        public virtual int ShiftLenth
        {
            get { return _shiftLenth; }
            set
            {
                if (_shiftLenth == value)
                {
                    return;
                }
                // SaveShiftLenth ends by calling UpdateLSExtendPropertyToUI, which reloads every
                // backing field, this one included, from ChipLSExtend. So if the extend object
                // adjusts the length, the notification below shows the adjusted value rather than
                // the typed one.
                _shiftLenth = value;
                SaveShiftLenth(_shiftLenth);
                RaisePropertyChanged("ShiftLenth");
                UpdateCapability();
            }
        }


        /// <summary>
        /// After SaveShadowZone writes to ChipLSExtend, it notifies the register view and re-reads
        /// brightness efficiency.
        /// </summary>
        private int _shadowZone;
        /// <summary>
        /// 阴影区三区
        /// </summary>
        public virtual int ShadowZone
        {
            get { return _shadowZone; }
            set
            {
                if (_shadowZone == value)
                {
                    return;
                }
                _shadowZone = value;
                SaveShadowZone(_shadowZone);
                RaisePropertyChanged("ShadowZone");
                UpdateCapability();
            }
        }

        /// <summary>
        /// SaveShadowThree follows the same write, notify and efficiency refresh sequence as
        /// ShadowZone.
        /// </summary>
        private int _shadowThree;
        /// <summary>
        /// 阴影区三区
        /// </summary>
        public virtual int ShadowThree
        {
            get { return _shadowThree; }
            set
            {
                if (_shadowThree == value)
                {
                    return;
                }
                _shadowThree = value;
                SaveShadowThree(_shadowThree);
                RaisePropertyChanged("ShadowThree");
                UpdateCapability();
            }
        }

        /// <summary>
        /// The three row-eliminate modes are saved as a group. SaveRowEliminateMode reads all three
        /// backing fields, so each setter must assign its own field before calling it.
        /// </summary>
        private int _rowEliminateModeOne;
        /// <summary>
        /// 三行消影
        /// </summary>
        public virtual int RowEliminateModeOne
        {
            get { return _rowEliminateModeOne; }
            set
            {
                if (_rowEliminateModeOne == value)
                {
                    return;
                }
                // The assignment has to come before the save, or the group write would send the
                // old value for this slot.
                _rowEliminateModeOne = value;
                SaveRowEliminateMode();
                RaisePropertyChanged("RowEliminateModeOne");
                UpdateCapability();
            }
        }

        private int _rowEliminateModeTwo;
        /// <summary>
        /// 三行消影
        /// </summary>
        public virtual int RowEliminateModeTwo
        {
            get { return _rowEliminateModeTwo; }
            set
            {
                if (_rowEliminateModeTwo == value)
                {
                    return;
                }
                _rowEliminateModeTwo = value;
                SaveRowEliminateMode();
                RaisePropertyChanged("RowEliminateModeTwo");
                UpdateCapability();
            }
        }

        private int _rowEliminateModeThree;
        /// <summary>
        /// 三行消影
        /// </summary>
        public virtual int RowEliminateModeThree
        {
            get { return _rowEliminateModeThree; }
            set
            {
                if (_rowEliminateModeThree == value)
                {
                    return;
                }
                _rowEliminateModeThree = value;
                SaveRowEliminateMode();
                RaisePropertyChanged("RowEliminateModeThree");
                UpdateCapability();
            }
        }

        /// <summary>
        /// The down-voltage points are also saved as a triple from the backing fields, and
        /// SaveRowDownVoltagePoint notifies the register view afterwards.
        /// </summary>
        private int _rowDownVoltagePointOne;
        /// <summary>
        /// 三行消影_开始降压点
        /// </summary>
        public virtual int RowDownVoltagePointOne
        {
            get { return _rowDownVoltagePointOne; }
            set
            {
                if (_rowDownVoltagePointOne == value)
                {
                    return;
                }
                // As with the mode triple, the field is set first so SaveRowDownVoltagePoint sends
                // the new value.
                _rowDownVoltagePointOne = value;
                SaveRowDownVoltagePoint();
                RaisePropertyChanged("RowDownVoltagePointOne");
                UpdateCapability();
            }
        }

        private int _rowDownVoltagePointTwo;
        /// <summary>
        /// 三行消影_开始降压点
        /// </summary>
        public virtual int RowDownVoltagePointTwo
        {
            get { return _rowDownVoltagePointTwo; }
            set
            {
                if (_rowDownVoltagePointTwo == value)
                {
                    return;
                }
                _rowDownVoltagePointTwo = value;
                SaveRowDownVoltagePoint();
                RaisePropertyChanged("RowDownVoltagePointTwo");
                UpdateCapability();
            }
        }

        private int _rowDownVoltagePointThree;
        /// <summary>
        /// 三行消影_开始降压点
        /// </summary>
        public virtual int RowDownVoltagePointThree
        {
            get { return _rowDownVoltagePointThree; }
            set
            {
                if (_rowDownVoltagePointThree == value)
                {
                    return;
                }
                _rowDownVoltagePointThree = value;
                SaveRowDownVoltagePoint();
                RaisePropertyChanged("RowDownVoltagePointThree");
                UpdateCapability();
            }
        }

        /// <summary>
        /// The clamp points follow the same triple pattern, with SaveRowDownVoltageClampPoint
        /// reading all three fields.
        /// </summary>
        private int _rowDownVoltageClampPointOne;
        /// <summary>
        /// 三行消影_开始限压点
        /// </summary>
        public virtual int RowDownVoltageClampPointOne
        {
            get { return _rowDownVoltageClampPointOne; }
            set
            {
                if (_rowDownVoltageClampPointOne == value)
                {
                    return;
                }
                // The field is set first so SaveRowDownVoltageClampPoint reads the new value.
                _rowDownVoltageClampPointOne = value;
                SaveRowDownVoltageClampPoint();
                RaisePropertyChanged("RowDownVoltageClampPointOne");
                UpdateCapability();
            }
        }

        private int _rowDownVoltageClampPointTwo;
        /// <summary>
        /// 三行消影_开始限压点
        /// </summary>
        public virtual int RowDownVoltageClampPointTwo
        {
            get { return _rowDownVoltageClampPointTwo; }
            set
            {
                if (_rowDownVoltageClampPointTwo == value)
                {
                    return;
                }
                _rowDownVoltageClampPointTwo = value;
                SaveRowDownVoltageClampPoint();
                RaisePropertyChanged("RowDownVoltageClampPointTwo");
                UpdateCapability();
            }
        }

        private int _rowDownVoltageClampPointThree;
        /// <summary>
        /// 三行消影_开始限压点
        /// </summary>
        public virtual int RowDownVoltageClampPointThree
        {
            get { return _rowDownVoltageClampPointThree; }
            set
            {
                if (_rowDownVoltageClampPointThree == value)
                {
                    return;
                }
                _rowDownVoltageClampPointThree = value;
                SaveRowDownVoltageClampPoint();
                RaisePropertyChanged("RowDownVoltageClampPointThree");
                UpdateCapability();
            }
        }

        #region
        /// <summary>
        /// The frequency model is kept after the base Init runs. SynLSExtendToReceiverCard later
        /// divides by its FixedValue.
        /// </summary>
        public override void Init(object chipTemp, List<global::ChipCommon.Model.Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            base.Init(chipTemp, regs, frequencyModel, isFirst);
            this.FrequencyModel = frequencyModel;
        }
        #endregion

        /// <summary>
        /// 6421能力集UI加载时，6421P和V1S的能力集的绑定区以及绑定措施需要自己实现
        /// </summary>
        /// <param name="chipLSExtend"></param>
        public virtual void Init(ChipLSExtendProperty chipLSExtend, ModuleDecodeType decodeType, bool isFirstLoad = true, int chipIP = 0)
        {
            // With a null extend object, the native library and ChipLSExtend are left untouched.
            if (chipLSExtend == null)
            {
                return;
            }
            // The chip type comes from the first module's DriverChipType, so _receiverCard must be
            // set and ModuleInfos must hold at least one entry.
            chipLSExtend.ChipType = new ModuleChipType(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            ChipLSExtend = chipLSExtend;

            //初始化配置dll

            string chipName = "";

            chipName = ModuleChipTypeHelper.GetChipName(chipLSExtend.ChipType);



            // Enum.Parse throws ArgumentException if the chip name is not a LSChipEnum member. The
            // enum's integer value identifies the chip to the native library.
            int t = (int)Enum.Parse(typeof(LSChipEnum), chipName);

            // The uninit and init calls for this chip value run before any config buffer is loaded
            // below.
            ConfigDll6619Sdk.uniniDLL6619(t);
            ConfigDll6619Sdk.iniDLL6619(t);

            //加载配置表到dll
            if (isFirstLoad)
            {
                string buff;
                // The base GetStreamReader returns null. A using block accepts null, but ReadToEnd
                // would then throw a NullReferenceException, so first-load callers rely on a
                // subclass override.
                using (StreamReader sr = GetStreamReader(decodeType))
                {
                    buff = sr.ReadToEnd();
                }
                buff = buff.Trim();
                // Only CRLF pairs are removed, and Trim removes only the outer whitespace. The
                // text is then split on commas into hex tokens.
                buff = buff.Replace("\r\n", "");
                string[] buff_Split = buff.Split(',');
                byte[] pm = new byte[4096];
                int j = 0;
                // Exactly the first 2048 tokens are read; fewer tokens throw
                // IndexOutOfRangeException, and extra tokens are ignored. Each token becomes two
                // bytes, low byte first, and bits above 16 are dropped. For example, "1A2B" gives
                // pm[0]=0x2B and pm[1]=0x1A.
                for (int i = 0; i < 2048; i++)
                {
                    pm[j] = (byte)(Convert.ToInt32(buff_Split[i], 16));
                    j++;
                    pm[j] = (byte)(Convert.ToInt32(buff_Split[i], 16) >> 8);
                    j++;
                }

                // A copy is kept in PmData so that a later Init with isFirstLoad false can reload
                // the same table without reading the stream again.
                chipLSExtend.PmData = new byte[4096];
                Array.Copy(pm, chipLSExtend.PmData, pm.Length);
                unsafe
                {
                    // The fixed statement pins the array so the garbage collector cannot move it
                    // while the native call reads 4096 bytes from the pointer.
                    fixed (byte* p = &pm[0])
                    {
                        ConfigDll6619Sdk.loadConfigBuffer6619(p, 4096);
                    }
                }
            }

            else
            {
                unsafe
                {
                    // When isFirstLoad is false, PmData must be non-null and non-empty, because
                    // taking &PmData[0] on an empty array throws.
                    fixed (byte* p = &chipLSExtend.PmData[0])
                    {
                        ConfigDll6619Sdk.loadConfigBuffer6619(p, chipLSExtend.PmData.Length);
                    }
                }
            }

            // Initialisation runs after the config is loaded, and only then are the values read
            // back into the UI fields.
            chipLSExtend.Initailize(true);

            //是否需要已修改的值重新匹配
            UpdateLSExtendPropertyToUI(chipLSExtend);


        }

        /// <summary>
        /// 刷新对应的各个属性值
        /// </summary>
        /// <param name="chipLSExtend"></param>
        public virtual void UpdateLSExtendPropertyToUI(ChipLSExtendProperty chipLSExtend)
        {
            // The lists are built first, because UpdateDclkClock, UpdateDutyRationFromChip and
            // UpdateMaxRefreshRate choose their selection from them.
            if (chipLSExtend == null)
            {
                return;
            }
            //dclk时钟
            InitDclkItemList(chipLSExtend);
            //占空比
            InitDutyRationItemList(chipLSExtend);
            //最大分频
            InitMaxRefreshRateItemList(chipLSExtend);

            UpdateDclkClock(chipLSExtend);
            UpdateDutyRationFromChip(chipLSExtend);
            UpdateMaxRefreshRate(chipLSExtend.MaxRefreshRate);

            // The backing fields are written directly instead of through the setters. This way a
            // reload never calls Save* or UpdateCapability, and never writes the loaded values
            // back into ChipLSExtend.
            _ICNumber = chipLSExtend.ICNumber;
            RaisePropertyChanged("ICNumber");
            _ICNumPerLine = chipLSExtend.ICNumPerLine;
            RaisePropertyChanged("ICNumPerLine");
            _clockPhase = chipLSExtend.ClockPhase;
            RaisePropertyChanged("ClockPhase");
            _shiftLenth = chipLSExtend.ShiftLenth;
            RaisePropertyChanged("ShiftLenth");
            _shadowZone = chipLSExtend.ShadowZone;
            RaisePropertyChanged("ShadowZone");
            _shadowThree = chipLSExtend.ShadowThree;
            RaisePropertyChanged("ShadowThree");
            _rowEliminateModeOne = chipLSExtend.RowEliminateModeOne;
            RaisePropertyChanged("RowEliminateModeOne");
            _rowEliminateModeTwo = chipLSExtend.RowEliminateModeTwo;
            RaisePropertyChanged("RowEliminateModeTwo");
            _rowEliminateModeThree = chipLSExtend.RowEliminateModeThree;
            RaisePropertyChanged("RowEliminateModeThree");
            _rowDownVoltagePointOne = chipLSExtend.RowDownVoltagePointOne;
            RaisePropertyChanged("RowDownVoltagePointOne");
            _rowDownVoltagePointTwo = chipLSExtend.RowDownVoltagePointTwo;
            RaisePropertyChanged("RowDownVoltagePointTwo");
            _rowDownVoltagePointThree = chipLSExtend.RowDownVoltagePointThree;
            RaisePropertyChanged("RowDownVoltagePointThree");
            _rowDownVoltageClampPointOne = chipLSExtend.RowDownVoltageClampPointOne;
            RaisePropertyChanged("RowDownVoltageClampPointOne");
            _rowDownVoltageClampPointTwo = chipLSExtend.RowDownVoltageClampPointTwo;
            RaisePropertyChanged("RowDownVoltageClampPointTwo");
            _rowDownVoltageClampPointThree = chipLSExtend.RowDownVoltageClampPointThree;
            RaisePropertyChanged("RowDownVoltageClampPointThree");

            // This is a plain cast, without the two-decimal rounding that the BrightnessEfficiency
            // setter applies.
            _brightnessEfficiency = (decimal)chipLSExtend.BrightnessEfficiency;
            RaisePropertyChanged("BrightnessEfficiency");
        }

        /// <summary>
        /// 用扩展属性刷新能力集界面并重新计算能力
        /// </summary>
        /// <param name="ext"></param>
        public virtual void RefreshPerformanceFromLSExtend(ChipLSExtendProperty ext)
        {
            if (ext == null)
            {
                return;
            }
            // The stored extend object is swapped without calling Init, so the native library is
            // not reset or reloaded. SetParamStatus and UpdateCapability then run against the new
            // values.
            _chipLSExtend = ext;
            UpdateLSExtendPropertyToUI(ext);
            SetParamStatus();
            UpdateCapability();
        }

        /// <summary>
        /// 3rdLib 与 ReceiverCard 双向交换数据
        /// let ReceiverCard get current brightness-efficiency value
        /// </summary>
        public virtual void SynLSExtendToReceiverCard()
        {
            if (ChipLSExtend == null || _receiverCard == null)
            {
                return;
            }
            // The FixedValue > 0 check prevents a division by zero. The quotient loses any
            // fraction; for example, 3840 / 60 gives 64, while 1000 / 60 stores 16. If there is no
            // frequency model, RefNumPerVs keeps its previous value.
            if (FrequencyModel != null && FrequencyModel.FixedValue > 0)
            {
                _receiverCard.ConstData.CapabilityParam.RefNumPerVs = (uint)(ChipLSExtend.MaxRefreshRate / FrequencyModel.FixedValue);
            }
            _receiverCard.ConstData.CapabilityParam.SubFields = (uint)ChipLSExtend.SubFrameNum;
            _receiverCard.ConstData.CapabilityParam.DclkUnitCycle = (uint)ChipLSExtend.FrequenceDivsion;
            byte bits = (byte)ChipLSExtend.BitsNum;
            // The same bit count fills all eight SubFieldPart slots.
            var bitsArr = new[] { bits, bits, bits, bits, bits, bits, bits, bits };
            _receiverCard.ConstData.CapabilityParam.SubFieldPart = bitsArr;
            _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)ChipLSExtend.ShiftLenth;
            _receiverCard.ConstData.CapabilityParam.GrayDepth = (uint)ChipLSExtend.GetGrayDepth(ChipLSExtend.GammaShift);
            // Gamma start and step are copied only when RGammaInfo exists. MaxGamma, below, is
            // copied unconditionally.
            if (_receiverCard.VarData.DisplayParam.Gamma.RGammaInfo != null)
            {
                _receiverCard.VarData.DisplayParam.Gamma.StartValue = (uint)ChipLSExtend.GammaStartValue;
                _receiverCard.VarData.DisplayParam.Gamma.StepValue = (byte)ChipLSExtend.GammaShift;
            }
            _receiverCard.ConstData.CapabilityParam.MaxGamma = (uint)ChipLSExtend.GammaMaxValue;
        }

        /// <summary>
        /// ChipLSExtend must be set before this runs, since it is read without a null check. The
        /// frequency is truncated before comparing; for example, 59.94 becomes 59, and no update
        /// happens if that equals FriedFreuquance.
        /// </summary>
        public virtual void UpdateFieldFrequence(float fieldFrequency)
        {
            if (fieldFrequency <= 0 || (int)fieldFrequency == ChipLSExtend.FriedFreuquance)
            {
                return;
            }
            ChipLSExtend.UpdateFieldFrequency((int)fieldFrequency);
            UpdateLSExtendPropertyToUI(ChipLSExtend);
        }

        /// <summary>
        /// This finds the live instance through the static receiver card. It reflects on the
        /// selected chip model for SelectIndex and an IList CardParam, and returns false at each
        /// missing or out-of-range step. It does not use any particular instance.
        /// </summary>
        private static bool TryGetSelectedLsCapability(out Chip_LS_CapabilityBase cap)
        {
            cap = null;
            var card = CommonConstValue.Instance.ReceiverCardInstance;
            if (card?.ChipList == null || card.SelectChipModelIndex < 0 || card.SelectChipModelIndex >= card.ChipList.Count)
            {
                return false;
            }
            var chipModel = card.ChipList[card.SelectChipModelIndex];
            if (chipModel == null)
            {
                return false;
            }
            var pt = chipModel.GetType();
            var propSelect = pt.GetProperty("SelectIndex");
            var propParam = pt.GetProperty("CardParam");
            if (propSelect == null || propParam == null)
            {
                return false;
            }
            var selObj = propSelect.GetValue(chipModel, null);
            if (selObj == null)
            {
                return false;
            }
            var idx = Convert.ToInt32(selObj);
            var list = propParam.GetValue(chipModel, null) as System.Collections.IList;
            if (list == null || idx < 0 || idx >= list.Count)
            {
                return false;
            }
            cap = list[idx] as Chip_LS_CapabilityBase;
            return cap != null;
        }

        /// <summary>
        /// FA 等外部调用：用 3rd 扩展属性刷新当前选中簇芯片能力 UI 与顶层最大分频。
        /// </summary>
        public static void TryRefreshPerformanceFromLSExtend(ChipLSExtendProperty ext)
        {
            if (ext == null)
            {
                return;
            }
            if (!TryGetSelectedLsCapability(out var cap))
            {
                return;
            }
            // This acts on whichever capability is currently selected on the card, which may not
            // be the object the caller holds.
            cap.RefreshPerformanceFromLSExtend(ext);
        }

        /// <summary>
        ///扫描模式 open timeline 发布后，用当前选中簇的 ChipLSExtend 同步亮度效率且不回写芯片 extend。
        /// </summary>
        public static void TrySyncBrightnessEfficiencyFromLSExtend(ChipLSExtendProperty ext)
        {
            if (ext == null)
            {
                return;
            }
            if (!TryGetSelectedLsCapability(out var cap))
            {
                return;
            }
            // Only the displayed efficiency of the selected capability changes. Nothing is written
            // to the chip extend.
            cap.ApplyBrightnessEfficiencyFromLSExtend(ext);
        }

        /// <summary>
        /// This sets only the backing field and its notification. There is no rounding, no
        /// ChipLSExtend write and no UpdateCapability.
        /// </summary>
        public void ApplyBrightnessEfficiencyFromLSExtend(ChipLSExtendProperty ext)
        {
            if (ext == null)
            {
                return;
            }
            _brightnessEfficiency = (decimal)ext.BrightnessEfficiency;
            RaisePropertyChanged("BrightnessEfficiency");
        }

        /// <summary>
        /// The notification goes to the selected chip model's register view. That is the
        /// RegisterModel at SelectIndex in its "Register" list, and its UC_Resister DataContext
        /// must implement ILSChipUCPropertyNotify. Any missing piece makes this silently do
        /// nothing.
        /// </summary>
        public static void TryNotifyLSExtendPropertyValue(ChipLSExtendProperty ext)
        {
            if (ext == null)
            {
                return;
            }
            var card = CommonConstValue.Instance.ReceiverCardInstance;
            if (card?.ChipList == null || card.SelectChipModelIndex < 0 || card.SelectChipModelIndex >= card.ChipList.Count)
            {
                return;
            }
            var chipModel = card.ChipList[card.SelectChipModelIndex];
            if (chipModel == null)
            {
                return;
            }
            var pt = chipModel.GetType();
            var propReg = pt.GetProperty("Register");
            var propSelect = pt.GetProperty("SelectIndex");
            if (propReg == null || propSelect == null)
            {
                return;
            }
            var regList = propReg.GetValue(chipModel, null) as System.Collections.IList;
            if (regList == null)
            {
                return;
            }
            var selObj = propSelect.GetValue(chipModel, null);
            if (selObj == null)
            {
                return;
            }
            var idx = Convert.ToInt32(selObj);
            if (idx < 0 || idx >= regList.Count)
            {
                return;
            }
            if (!(regList[idx] is RegisterModel reg))
            {
                return;
            }
            if (!(reg.UC_Resister?.DataContext is ILSChipUCPropertyNotify ucLs))
            {
                return;
            }
            ucLs.SetLSChipUCPropertyValue(ext);
        }


        /// <summary>
        /// This default returns null. Init with isFirstLoad true needs a subclass to return the
        /// config table reader for the given decode type.
        /// </summary>
        public virtual StreamReader GetStreamReader(ModuleDecodeType decodeType)
        {
            return null;
        }

        /// <summary>
        /// 判断自定义的ObservableCollection为空或是小于0
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="itemSource"></param>
        /// <returns></returns>
        public static bool IsItemSourceNullOrEmpty<T>(ObservableCollection<T> itemSource)
        {
            // This returns true for null or for Count 0.
            return itemSource == null || !(itemSource.Count > 0);
        }

        /// <summary>
        /// 释放该实例
        /// </summary>
        public virtual void ClearReferences()
        {
            // After this runs, every Save* method returns early and the DclkClock and DutyRation
            // rebuild paths do nothing.
            FrequencyModel = null;
            ChipLSExtend = null;
        }

        #region 【3、能力集模块，相关属性定义】
        public override void SetControlStatus()
        {
            // Controls are looked up by name in the COM frequency group. Any control that is not
            // found, or is not a NovaNumberField, is skipped.
            NovaNumberField CtrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.COM) as NovaNumberField;
            NovaNumberField RowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.COM) as NovaNumberField;
            NovaNumberField RowBlankingTime = ExpandHelper.FindFrequencyControl("RowBlankingTime", FreqyencyGroupEnum.COM) as NovaNumberField;
            if (CtrEndPoint != null)
            {
                CtrEndPoint.Visibility = CtrEndPointVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (RowChangPoint != null)
            {
                RowChangPoint.Visibility = RowChangPointVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (RowBlankingTime != null)
            {
                RowBlankingTime.Visibility = RowBlankingTimeVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }
        #endregion

        #region 【4、能力集】
        #region 【4.1、获取数据】
        public virtual void InitDclkItemList(ChipLSExtendProperty chipLSExtend)
        {
            // Duplicates are removed by their 4-decimal text, and Key keeps the original index.
            // For example, [10.0, 10.00001, 12.5] formats as "10.0000", "10.0000", "12.5000",
            // which yields keys 0 and 2. An empty source list leaves the old collection in place.
            if (chipLSExtend == null || chipLSExtend.ShiftClockList == null || !(chipLSExtend.ShiftClockList.Count > 0))
            {
                return;
            }
            var totalItems = chipLSExtend.ShiftClockList;
            string tmpValue;
            List<KeyAndValue> itemSource = new List<KeyAndValue>();
            List<string> strListItem = new List<string>();
            for (int i = 0; i < totalItems.Count; i++)
            {
                tmpValue = totalItems[i].ToString("f4");
                if (!strListItem.Contains(tmpValue))
                {
                    itemSource.Add(new KeyAndValue { Key = i, Value = totalItems[i], DispalyName = tmpValue + " MHz" });
                    strListItem.Add(tmpValue);
                }
            }
            DclkClock_ItemSourse = new ObservableCollection<KeyAndValue>(itemSource);
        }

        public virtual void UpdateDclkClock(ChipLSExtendProperty chipLSExtend)
        {
            if (chipLSExtend == null || DclkClock_ItemSourse == null)
            {
                return;
            }
            // The selection is matched by value within a 0.0001 tolerance, and falls back to the
            // first item. The fallback needs a non-empty list. The field is set directly, so
            // nothing is saved.
            int selIndex = DclkClock_ItemSourse.ToList().FindIndex((x) => Math.Abs(Convert.ToDouble(x.Value) - chipLSExtend.ShiftClock) < 0.0001f);
            if (selIndex >= 0 && selIndex < DclkClock_ItemSourse.Count)
            {
                _dclkClock = DclkClock_ItemSourse[selIndex];
            }
            else
            {
                _dclkClock = DclkClock_ItemSourse[0];
            }
            RaisePropertyChanged("DclkClock");
        }

        public virtual void SaveDclkClock(KeyAndValue dclkClock)
        {
            // While the global IsEditing flag is set, UI changes are not written to ChipLSExtend.
            if (dclkClock == null || ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // The item's Value, which is the clock frequency, is written rather than its Key. Then
            // the register view is notified and the displayed efficiency is re-read.
            ChipLSExtend.UpdateShiftClock(Convert.ToDouble(dclkClock.Value));
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
            SyncBrightnessEfficiencyFromChipLSExtend();
        }

        public virtual void InitDutyRationItemList(ChipLSExtendProperty chipLSExtend)
        {
            if (chipLSExtend == null || chipLSExtend.DutyRationList == null || !(chipLSExtend.DutyRationList.Count > 0))
            {
                return;
            }
            List<KeyAndValue> tempItemSource = new List<KeyAndValue>();
            for (int i = 0; i < chipLSExtend.DutyRationList.Count; i++)
            {
                double tmpValue = chipLSExtend.DutyRationList[i];
                // Every entry is kept, with no removal of duplicates, so here Key always equals
                // the list position.
                tempItemSource.Add(new KeyAndValue { Key = i, Value = tmpValue, DispalyName = tmpValue.ToString("f2") });
            }
            DutyRation_ItemSourse = new ObservableCollection<KeyAndValue>(tempItemSource);
        }

        public virtual void UpdateDutyRationFromChip(ChipLSExtendProperty chipLSExtend)
        {
            if (chipLSExtend == null || DutyRation_ItemSourse == null || DutyRation_ItemSourse.Count == 0)
            {
                return;
            }
            // The stored DutyRation is treated as an index into the list. An out-of-range value
            // selects item 0.
            int selIndex = chipLSExtend.DutyRation;
            if (selIndex < 0 || selIndex >= DutyRation_ItemSourse.Count)
            {
                selIndex = 0;
            }
            _dutyRation = DutyRation_ItemSourse[selIndex];
            RaisePropertyChanged("DutyRation");
        }

        public virtual void SaveDutyRation(KeyAndValue dutyRation)
        {
            if (dutyRation == null || ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            ChipLSExtend.UpdateDutyRation(dutyRation.Key);
        }
        public virtual void SaveShadowZone(int shadowZone)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // The efficiency is re-read after the update so the display follows ChipLSExtend's
            // current BrightnessEfficiency.
            ChipLSExtend.UpdateShadowZone(shadowZone);
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
            SyncBrightnessEfficiencyFromChipLSExtend();
        }

        public virtual void SaveShadowThree(int shadowThree)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            ChipLSExtend.UpdateShadowThree(shadowThree);
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
            SyncBrightnessEfficiencyFromChipLSExtend();
        }

        public virtual void SaveRowEliminateMode()
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // All three backing fields are sent together, so the setter that called this has
            // already stored its new value.
            ChipLSExtend.UpdateRowEliminateMode(_rowEliminateModeOne, _rowEliminateModeTwo, _rowEliminateModeThree);
        }

        public virtual void SaveRowDownVoltagePoint()
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            ChipLSExtend.UpdateRowDownVoltagePoint(_rowDownVoltagePointOne, _rowDownVoltagePointTwo, _rowDownVoltagePointThree);

            TryNotifyLSExtendPropertyValue(ChipLSExtend);
        }

        public virtual void SaveRowDownVoltageClampPoint()
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            ChipLSExtend.UpdateRowDownVoltageClampPoint(_rowDownVoltageClampPointOne, _rowDownVoltageClampPointTwo, _rowDownVoltageClampPointThree);

            TryNotifyLSExtendPropertyValue(ChipLSExtend);
        }

        public virtual void SaveClockPhase(int clockPhase)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // Unlike most Save* methods, this one neither notifies the register view nor refreshes
            // efficiency.
            ChipLSExtend.UpdateClockPhase(clockPhase);
        }

        public virtual void SaveShiftLenth(int shiftLenth)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // The reload afterwards brings every UI field in line with ChipLSExtend after the
            // length change.
            ChipLSExtend.UpdateShiftLength(shiftLenth);
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
            UpdateLSExtendPropertyToUI(ChipLSExtend);
        }

        /// <summary>
        /// This sets only the field and its notification, so it does not call Save* or
        /// UpdateCapability.
        /// </summary>
        protected void SyncBrightnessEfficiencyFromChipLSExtend()
        {
            if (ChipLSExtend == null)
            {
                return;
            }
            _brightnessEfficiency = (decimal)ChipLSExtend.BrightnessEfficiency;
            RaisePropertyChanged("BrightnessEfficiency");
        }

        public virtual void InitMaxRefreshRateItemList(ChipLSExtendProperty chipLSExtend)
        {
            if (chipLSExtend == null || chipLSExtend.MaxRefreshRateList == null || !(chipLSExtend.MaxRefreshRateList.Count > 0))
            {
                return;
            }
            var totalItems = chipLSExtend.MaxRefreshRateList;
            List<int> itemSource = new List<int>();
            for (int i = 0; i < totalItems.Count; i++)
            {
                itemSource.Add(totalItems[i]);
            }
            // The values are copied unchanged into a new collection, which raises the change
            // notification.
            MaxRefreshRate_ItemSourse = new ObservableCollection<int>(itemSource);
        }


        public virtual void UpdateMaxRefreshRate(int maxRefreshRate)
        {
            if (MaxRefreshRate_ItemSourse == null)
            {
                return;
            }
            // FirstOrDefault on ints returns 0 when there is no match. For example, a stored 3840
            // that is missing from [1920, 7680] shows as 0.
            _maxRefreshRate = MaxRefreshRate_ItemSourse.FirstOrDefault(x => x == maxRefreshRate);
            RaisePropertyChanged("MaxRefreshRate");
        }

        public virtual void SaveMaxRefreshRate(int maxRefreshRate)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // After the write, the register view is notified; the displayed efficiency is not
            // refreshed.
            ChipLSExtend.UpdateMaxRefresh(maxRefreshRate);
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
        }


        public virtual void SaveICNumber(int val)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // The property is assigned and SetICNumber is called. For chip names listed in
            // SDKRelation.SetICNumber that have clocks available, the shift clock is then reset to
            // the first ShiftClockList entry.
            ChipLSExtend.ICNumber = val;
            ChipLSExtend.SetICNumber(val);
            //6421（插值芯片）切换IC级数后，重新刷新时钟列表，时钟默认选中第一个
            if (SDKRelation.SetICNumber.Contains(ModuleChipTypeHelper.GetChipName(ChipLSExtend.ChipType)) && ChipLSExtend.ShiftClockList?.Count > 0)
            {
                ChipLSExtend.UpdateShiftClock(ChipLSExtend.ShiftClockList[0]);
            }
            // The UI reload rebuilds the clock list and reselects it, so DclkClock follows the
            // reset clock. It also rewrites _ICNumber from the value just stored.
            UpdateLSExtendPropertyToUI(ChipLSExtend);
            TryNotifyLSExtendPropertyValue(ChipLSExtend);
        }

        public virtual void SaveICNumPerLine(int val)
        {
            if (ChipLSExtend == null || ConstValue.Instance.IsEditing)
            {
                return;
            }
            // Unlike SaveICNumber, this does not reload the UI or notify the register view.
            ChipLSExtend.ICNumPerLine = val;
            ChipLSExtend.SetPerLineICNumber(val);
        }

        #endregion
        #endregion
    }
}
