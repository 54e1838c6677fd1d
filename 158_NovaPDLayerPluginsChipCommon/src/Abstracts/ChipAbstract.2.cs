/*
 * Keeps the per-frequency settings of one LED driver chip and turns them into download packets for
 * the receiver card. CardParam, Register, CodeRegister, FrequencyDefaults, CodeChipList and
 * BPDataGroupExtend are parallel lists that share one index per frequency, and SelectIndex points
 * at the entry the UI is editing. AddItem, CopyItem and RemoveItem keep those lists in step.
 * GetPackagesV2 and the V1/V2/V3 extend builders write frequency blocks at fixed offsets, and the
 * read-back parsers split read data at the same offsets to rebuild the lists. The smart-setting
 * methods fill the shared receiver card from CommonConstValue one step at a time, in the order
 * GetNextStep gives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using ChipCommon;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.Public.Enums;
using GalaSoft.MvvmLight;
using LangStrResource;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.DMLayer.Object.ChipManager;
using Nova.DMLayer.Object.Module;
using Nova.DMLayer.Object.ScanBoard;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using ScanBoardAccessor;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.PDLayer.Plugins.ChipsLoader;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.HardwareWrapper;
using PDLayer.Bin;
using Common.Log;
using Common.SmartSetting.CommonData;
using Common.SmartSetting.Enum;
using Nova.SampleFrameWork.Utilities;
using Common.Params;
using Common.Public;
using ChipCommon.Instances;
using Nova.ProductPlatform.Common.Helper;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// 芯片类
    /// </summary>
    public abstract partial class ChipAbstract<T> : ViewModelBase, IChipCommon, IUpdateCapability, Common.SmartSetting.Interface.IChipSmartSettingStepFactory,
        IReplace02Address, IChipBPExtendCommunication,IConvertChipReadDataFromScanBoard
        where T : class, new()
    {
        /// <summary>
        /// 芯片基本属性
        /// </summary>
        protected ChipBaseProperty _chipBaseProp;

        /// <summary>
        /// Backing field for CardParam. The setter goes through MvvmLight's Set so that bindings
        /// are notified when the list reference changes. ClearReference nulls this field directly,
        /// which raises no notification.
        /// </summary>
        private List<T> cardParam;

        /// <summary>
        /// 频点与地址偏移的对应关系
        /// </summary>
        protected Dictionary<int, uint> FrequencyAddressOffsetMapping = new Dictionary<int, uint>
        {
            { 24, 0 },
            { 25, 10240 },
            { 30, 20480 },
            { 48, 30720 },
            { 50, 40960 },
            { 60, 51200 },
            { 72, 61440 },
            { 75, 71680 },
            { 100, 81920 },
            { 120, 92160 },
            { 144, 102400 },
            { 240, 112640 }
        };

        /// <summary>
        /// Each construction stores this instance in the global NowSelectChipCommon slot, so that
        /// slot always holds the most recently constructed chip.
        /// </summary>
        public ChipAbstract()
        {
            global::ChipCommon.ConstValue.NowSelectChipCommon = this;
        }
        /// <summary>
        /// 芯片界面
        /// </summary>
        public UserControl MainWindow { get; set; }
        #region 更新能力相关
        /// <summary>
        /// 芯片更新能力
        /// 更新能力写成一个单独的接口，由芯片中的一个属性实现
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public IUpdateCapability updateCapability { get; set; }
        #endregion 更新能力
        /// <summary>
        /// 芯片类型以及版本信息
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ChipPluginAttribute ChipPlugin { get; set; }
        /// <summary>
        /// 添加频点界面
        /// </summary>
        public UserControl AddFrequency { get; set; }

        /// <summary>
        /// 受卡接收对象
        /// </summary>
        private ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
        /// <summary>
        /// 解参数之后芯片所需要做的操作
        /// </summary>
        public virtual void AfterInitParam()
        {
            // The selected entry is only touched when the list exists and SelectIndex is inside
            // it. An empty list or a stale index makes this a no-op. An entry that does not
            // implement ICapabilityBase is skipped quietly.
            if (CardParam != null && SelectIndex >= 0 && SelectIndex < CardParam.Count)
            {
                ICapabilityBase capabilityBase = CardParam[SelectIndex] as ICapabilityBase;
                if (capabilityBase != null)
                {
                    capabilityBase.SetParamStatus();
                }
            }
        }

        /// <summary>
        /// 扫描数量
        /// </summary>
        public virtual uint ScanNum { get; set; }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public virtual void AddItem(AddFrequencyModel addFrequencyModel)
        {
            //寄存器默认值
            Register.Add(GetDefaultRegister());

            // Each new frequency gets its own two-entry scan-code register list, so CodeRegister
            // stays index-aligned with Register, CardParam and FrequencyDefaults. The two values
            // are fixed defaults and are not derived from the added frequency.
            CodeRegister.Add(new List<CodeRegister>
            {
                new CodeRegister{Index = 1,RegisterValue = 40859},
                new CodeRegister{Index = 2,RegisterValue = 33281}
            });

            FrequencyDefaults.Add(addFrequencyModel);
            // The new card parameter is a deep copy of the selected one, made by a JSON round-trip
            // into the selected entry's runtime type. A new frequency therefore starts from the
            // current frequency's settings. This needs at least one existing entry and a valid
            // SelectIndex before the call.
            CardParam.Add((T)ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType()));
            // The decode chip is cloned from the last entry, or built fresh when none exist (see
            // GetDefaultCodeChip). It is only appended when non-null, so CodeChipList can end up
            // shorter than the other lists; RemoveItem checks its length for that reason.
            IDecodeChipCommon decodeChip=GetDefaultCodeChip();
            if (decodeChip != null)
            {
                CodeChipList.Add(decodeChip);
            }

            // The band-pass extend list only grows in V2 frequency mode. In the same mode the
            // single V3 extend object is reset to null, so GetV3Packages returns null afterwards.
            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
            {
                IBPDataGroupExtend bpE = GetDefaultBPExtend();
                if (BPDataGroupExtend != null)
                {
                    BPDataGroupExtend.Add(bpE);
                }

                BPDataGroupExtendV3 = null;
            }

            // Moves the selection to the entry just appended. For example, with three frequencies
            // before the call, Count becomes 4 and SelectIndex becomes 3. CalculateParm and the
            // Init call below then act on that new entry.
            SelectIndex = CardParam == null || CardParam.Count == 0 ? 0 : CardParam.Count - 1;

            //拿前一个的值算后一个的值
            CalculateParm(addFrequencyModel);

            // Binds the new parameter object to this chip, to its own register list and to its
            // frequency model, all at the same index, then pushes its UI values into the receiver
            // card.
            ICapabilityBase capabilityBase = CardParam[SelectIndex] as ICapabilityBase;
            if (capabilityBase != null)
            {
                capabilityBase.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex]);
                capabilityBase.SaveUIParamToReceiverCard();
            }
        }

        /// <summary>
        /// 计算参数
        /// </summary>
        private void CalculateParm(AddFrequencyModel addFrequencyModel)
        {
            // Recalculation runs only for V2 frequency data. Other versions return before any
            // script call or capability update.
            if (_receiverCard.FreqVersion != FreVerionEnum.V2)
            {
                return;
            }
            // Reads the driver chip type from the first module of the cabinet construction, so at
            // least one module info must exist.
            ModuleInfo modelInfo = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0];
            // The script side returns JSON text. Only its xBitEn field is used: it is parsed as a
            // byte, and any non-zero value becomes the boolean passed to updateParams below.
            object result = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)modelInfo.DriverChipType, "getXBitData", null);
            Newtonsoft.Json.Linq.JObject jso = Newtonsoft.Json.JsonConvert.DeserializeObject(result.ToString()) as Newtonsoft.Json.Linq.JObject;
            byte xBitEn = byte.Parse(jso["xBitEn"].ToString());

            IChipCommon selectChipModel = null;
            IUpdateCapability chipUpdateCapability = null;
            bool isCSharpChip = false;
            // The chip selected in the receiver card (SelectChipModelIndex into ChipList) is
            // fetched both as IChipCommon and as IUpdateCapability. That entry, not necessarily
            // this instance, decides how parameters are recalculated.
            List<object> chipList = (List<object>)_receiverCard.ChipList;
            if (chipList != null && chipList.Count > 0)
            {
                selectChipModel = chipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
                chipUpdateCapability = chipList[_receiverCard.SelectChipModelIndex] as IUpdateCapability;
            }
            if (selectChipModel != null)
            {
                // The C# path is chosen only when the selected chip's capability type name equals
                // this exact assembly and type string. Any other name, or no selected chip, falls
                // through to the script path.
                isCSharpChip = selectChipModel.ChipPlugin.UpdateCapabilityFullName.Equals("ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp");
            }
            if (isCSharpChip)
            {
                // The C# capability receives the receiver card and the new fixed frequency value
                // as its parameters.
                chipUpdateCapability.UpdateCapability<bool>(_receiverCard, addFrequencyModel.FixedValue);
            }
            else
            {
                // The script path passes the fixed frequency, the card's constant data and the
                // xBitEn flag to the chip's updateParams function.
                NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)modelInfo.DriverChipType, "updateParams", addFrequencyModel.FixedValue, _receiverCard.ConstData, xBitEn != 0);
            }
        }

        /// <summary>
        /// 移除
        /// </summary>
        /// <param name="index"></param>
        public virtual void RemoveItem(int index)
        {
            // The grayscale coefficient list lives in the view model behind MainWindow, so
            // MainWindow must be set and its DataContext must be a FrequencyMVVM for the cast to
            // succeed.
            List<PreciseGrayscaleCoef> coefList = ((FrequencyMVVM)(MainWindow.DataContext)).GrayscaleCoefList;
            if (coefList?.Count > 0)
            {
                // Looks for the coefficient set that belongs to the frequency being removed. Range
                // frequencies match on type, minimum and maximum, and fixed frequencies match on
                // type and FixedValue. Only the first match is removed; for example, removing
                // fixed 60 drops the first FixedFrequence coefficient whose FixedValue is 60.
                var findcoef = coefList.Find(item => (item.FrequencyType == FrequencyDefaults[index].FrequencyType && FrequencyDefaults[index].FrequencyType == FrequencyTypeEnum.FrequencyRange && item.RangeValueMax == FrequencyDefaults[index].RangeValueMax && item.RangeValueMin == FrequencyDefaults[index].RangeValueMin) ||
               (item.FrequencyType == FrequencyDefaults[index].FrequencyType && FrequencyDefaults[index].FrequencyType == FrequencyTypeEnum.FixedFrequence && item.FixedValue == FrequencyDefaults[index].FixedValue));
                if (findcoef != null)
                {
                    coefList.Remove(findcoef);
                }
            }

            // The four always-aligned lists lose the same index, so index must be valid in all of
            // them. SelectIndex is not adjusted here; the caller has to move it if it pointed at
            // or past the removed entry.
            CardParam.RemoveAt(index);
            Register.RemoveAt(index);
            CodeRegister.RemoveAt(index);
            FrequencyDefaults.RemoveAt(index);
            // CodeChipList and BPDataGroupExtend may be shorter than the other lists, because
            // entries are only added when non-null or in V2 mode. They are trimmed only when the
            // index exists in them.
            if (CodeChipList?.Count > 0 && index<=CodeChipList?.Count-1)
            {
                CodeChipList?.RemoveAt(index);
            }

            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2 && BPDataGroupExtend?.Count > 0 && index <= BPDataGroupExtend.Count - 1)
            {
                BPDataGroupExtend.RemoveAt(index);
            }
        }

        /// <summary>
        /// 编辑
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public virtual void EditItem(AddFrequencyModel addFrequencyModel)
        {
        }

        /// <summary>
        /// 查找需要回显的频点
        /// </summary>
        /// <param name="addFrequency"></param>
        /// <returns></returns>
        public int FindSelectedFrequencyIndex(AddFrequencyModel addFrequency)
        {
            // An empty frequency list returns -1 straight away.
            if (FrequencyDefaults?.Count <= 0)
            {
                return -1;
            }
            List<AddFrequencyModel> frequencyDefaultList = FrequencyDefaults.ToList();
            // Returns the position of the first stored frequency that matches the given one by
            // type and by either its range bounds or its fixed value. Returns -1 when nothing
            // matches.
            return frequencyDefaultList.FindIndex(item => item.FrequencyType == addFrequency.FrequencyType && 
                (addFrequency.FrequencyType == FrequencyTypeEnum.FrequencyRange && item.RangeValueMax == addFrequency.RangeValueMax && item.RangeValueMin == addFrequency.RangeValueMin) ||
            (item.FrequencyType == addFrequency.FrequencyType && addFrequency.FrequencyType == FrequencyTypeEnum.FixedFrequence && item.FixedValue == addFrequency.FixedValue));
        }

        /// <summary>
        /// One frequency model per entry, aligned by index with CardParam, Register and
        /// CodeRegister. AddItem, CopyItem and the read-back parsers append to it.
        /// </summary>
        public List<AddFrequencyModel> FrequencyDefaults { get; set; }
        /// <summary>
        /// 参数 因为有些模块有两个频点 所以定义成集合  这个是界面显示的参数
        /// </summary>
        [DataType(DataTypeEnum.CardParam)]
        public List<T> CardParam
        {
            get { return cardParam; }
            // MvvmLight's Set only assigns and raises PropertyChanged when the new reference
            // differs from the current one.
            set { Set(ref cardParam, value); }
        }

        /// <summary>
        /// 寄存器  实际输出在地址39B
        /// </summary>
        [DataType(DataTypeEnum.Register)]
        public List<RegisterModel> Register { get; set; }
        /// <summary>
        /// 扫描码寄存器  要先解码才能知道是否横屏
        /// </summary>
        [DataType(DataTypeEnum.CodeRegister)]
        public List<List<CodeRegister>> CodeRegister { get; set; }
        /// <summary>
        /// 扫描码芯片
        /// </summary>
        [DataType(DataTypeEnum.CodeRegister)]
        public List<object> CodeChipList { get; set; }
        /// <summary>
        /// 当前选中哪个  
        /// </summary>
        public int SelectIndex { get; set; }
        /// <summary>
        /// 与芯片版本号相关变量
        /// </summary>
        public virtual float VsFreqVersion
        {
            // The base chip reports version 1.0. A derived chip overrides this to report another
            // value.
            get { return 1.0f; }
        }

        public string ModeName { get; set; }

        /// <summary>
        /// V3数据
        /// </summary>
        public object BPDataGroupExtendV3 { get; set; }

        /// <summary>
        /// 版本2数据
        /// </summary>
        [DataType(DataTypeEnum.BPDataGroupExtend)]
        public List<object> BPDataGroupExtend { get; set; }


        /// <summary>
        /// 获取默认编码
        /// </summary>
        /// <returns></returns>
        public virtual IDecodeChipCommon GetDefaultCodeChip()
        {
            // The decode chip name is the enum name of the cabinet's ModuleDecodeChipType read as
            // a ModuleDecodeType. That name drives both factory calls below.
            string chipName = ((ModuleDecodeType)CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleDecodeChipType).ToString();
            IDecodeChipCommon decodeChip;
            // The first decode chip is built fresh from the factory. Later ones are JSON clones of
            // the last entry, so new frequencies inherit the latest decode settings. A clone that
            // fails falls back to a fresh chip.
            if (CodeChipList == null || CodeChipList.Count == 0)
            {
                decodeChip = CodeChipFactoryHelper.GetDecodeChip(chipName);
            }
            else
            {
                object lastCodeChip = CodeChipList.Last();
                decodeChip=CodeChipFactoryHelper.GetChipByJson(JsonHelper.ToJson(lastCodeChip), chipName);
                if (decodeChip == null)
                {
                    decodeChip = CodeChipFactoryHelper.GetDecodeChip(chipName);
                }
            }
            if (decodeChip != null)
            {
                // Whichever chip was produced is initialised in the LocalToSaveCore state before
                // it is returned. A null result is returned as is and the caller skips it.
                decodeChip.InitParam(TransferState.LocalToSaveCore);
            }
            return decodeChip;
        }

        /// <summary>
        /// 芯片调光调色更新能力-通用
        /// </summary>
        /// <param name="param">可变参数0-增益值,1-接收卡信息,2-数据组别,3-扫描类型数目</param>
        public virtual void RegNormalUCPropertyUpdate(object[] param)
        {

        }

        /// <summary>
        /// 更新芯片电气性能
        /// </summary>
        /// <param name="param"></param>
        public virtual object UpdateCapability<T1>(params object[] param)
        {
            // Delegates to the separately assigned updateCapability object, so that property must
            // be set before this is called.
            return updateCapability.UpdateCapability<T1>(param);
        }
        #region 多层复用的接口
        /// <summary>
        /// 返回请求数据
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="packageRequest"></param>
        /// <returns></returns>
        public object GetPackage<TSource>(TSource packageRequest)
        {
            // Returns the request unchanged as object. Every caller casts the result back to its
            // TSource, which lets one list hold either PackageRequest objects or SendPackage
            // blocks.
            TSource tSource = packageRequest;

            return tSource;
        }

        public virtual List<TSource> GetPackages<TSource>()
        {
            // Packets are built only when the selected parameter implements both ICapabilityBase
            // and ICommunication2; otherwise null is returned. V2 and V3 both use GetPackagesV2,
            // and any other version uses the parameter's own GetPackages.
            ICapabilityBase capabilityBase = CardParam[SelectIndex] as ICapabilityBase;
            if (capabilityBase != null)
            {
                ICommunication2 communication2 = CardParam[SelectIndex] as ICommunication2;
                if (communication2 != null)
                {
                    if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)//V2下载
                    {
                        return GetPackagesV2<TSource>();
                    }
                    else if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V3)//V3下载
                    {
                        return GetPackagesV2<TSource>();
                    }
                    return communication2.GetPackages<TSource>();
                }
            }
            return null;
        }

        /// <summary>
        /// 版本2的下载数据
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        public virtual List<TSource> GetPackagesV2<TSource>()
        {
            //获取绑定好的精准灰度数据
            OneMutiModePreciseGrayscaleCoef modeGrayscaleCoef = null;
            // Picks the calibration set whose ModeName equals the name of the currently selected
            // chip mode. It is null when the card has no calibration info or no mode matches; each
            // frequency then falls back to the default coefficients.
            modeGrayscaleCoef = _receiverCard.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList.Find(item => item.ModeName == _receiverCard.Modes[_receiverCard.SelectChipModelIndex]);

            List<PreciseGrayscaleCoef> grayscaleCoefList = modeGrayscaleCoef?.PreciseGrayscaleCoefsList;
            List<TSource> list = new List<TSource>();
            uint offSet = 0;
            List<T> paramList = CardParam;
            int smartSleepTime = 0;
            //1.先下载基础数据
            Dictionary<float, uint> allFrequencyDic = new Dictionary<float, uint>();
            // Copies the twelve fixed frequencies into a float-keyed table of slot offsets. Slots
            // are 10240 bytes apart, so 24 maps to 0, 60 to 51200 and 240 to 112640.
            foreach (int key in this.FrequencyAddressOffsetMapping.Keys)
            {
                allFrequencyDic.Add(key, this.FrequencyAddressOffsetMapping[key]);
            }
            // Entries whose FixedValue is not one of the twelve fixed frequencies are collected as
            // custom frequencies.
            List<AddFrequencyModel> notContainFrequencyList = FrequencyDefaults.FindAll(item => !allFrequencyDic.Keys.Contains(item.FixedValue));//满足公式下用来算的
            // Custom frequencies are sorted ascending and placed in consecutive slots right after
            // the twelve fixed ones, starting at 122880 (12 × 10240). For example, customs 55 and
            // 90 get offsets 122880 and 133120. GetV2Packages uses the same order.
            List<AddFrequencyModel> customFrequencyList = notContainFrequencyList?.OrderBy(x => x.FixedValue).ToList();
            if (customFrequencyList?.Count > 0)
            {
                int index = 0;
                foreach (var item in customFrequencyList)
                {
                    // Each custom FixedValue must be distinct and must not collide with a fixed
                    // key, because Dictionary.Add throws on a repeated key.
                    allFrequencyDic.Add(item.FixedValue, (uint)(122880 + 10240 * index));
                    index++;
                }
            }

            //采集频点
            int curFreIndex = 0;
            List<float> listKeys = allFrequencyDic.Keys.ToList();
            // Writes twenty slots in total, the twelve fixed count plus eight. The first
            // allFrequencyDic.Count iterations take their key and offset from the table. With 12
            // fixed and 2 custom entries, i = 14 to 19 have fre 0 and offsets 143360 to 194560.
            for (int i = 0; i < this.FrequencyAddressOffsetMapping.Count+8; i++)
            {
                // Fresh buffers for every slot, so the grayscale tables and weights of one
                // frequency never leak into the next one.
                byte[] dataSixteen = new byte[10240];
                byte[] dataLow2K = new byte[2048];
                byte[] dataMiddle2K = new byte[2048];
                byte[] dataUp2K = new byte[2048];
                byte[] weightData = new byte[9];
                bool isExistGrayCoef = false;
                float fre = 0;
                //自定义频点
                if (i < allFrequencyDic.Count)
                {
                    offSet = allFrequencyDic[listKeys[i]];
                    fre = listKeys[i];
                }
                else//留在512位置用来放当前频点
                {
                    offSet = (uint)(10240 * allFrequencyDic.Count + (i - allFrequencyDic.Count) * 10240);
                }

                // With no card parameters, no packet is produced for any slot and only the counter
                // advances.
                if (paramList == null || paramList.Count <= 0)
                {
                    curFreIndex++;
                    continue;
                }
                // Finds the parameter entry whose frequency model has this slot's frequency.
                // Trailing slots carry fre 0, so they match only an entry whose FixedValue is 0.
                int index = paramList.FindIndex(item =>
                {
                    AddFrequencyModel model = ((ICapabilityBase)item).GetFrequencyModel();
                    return model != null && model.FixedValue == fre;
                });

                //如果没找到，拷贝最后一个频点的数据
                if (index < 0)
                {
                    // A frequency without settings still gets a packet: a 16-byte zero block
                    // written at the slot offset.
                    dataSixteen = new byte[16];//还是要把基础头和记录频点写进去的，所以不能直接continue
                }
                else
                {
                    dataSixteen = new byte[10240];
                    // Loads this frequency's registers and UI values into the shared receiver card
                    // first, because the capability update, the head and the scan-board 02 copy
                    // below all read from that card. The card is set back to SelectIndex after the
                    // loop.
                    SyncRegisterDataToReceiver(_receiverCard, index);//则用那一份去计算偏移值

                    ((ICapabilityBase)paramList[index]).UpdateCapability(fre);//调整基础数据主要是0x1d，0x30
                    // The head comes from the frequency's parameter object and is placed at offset
                    // 0 of the block.
                    byte[] headdata = ((ICapabilityBase)paramList[index]).HeadToArray(index);

                    //把扫描板02数据拷贝到频点中 512字节
                    byte[] scan02Data = NormalSingleton<ReceiverCardOperate>.Instance.Scanboard02Data(_receiverCard, false);

                    // In non-smart mode only byte 260 of the 02 copy is cleared (see
                    // IReplace02Address).
                    IReplace02Address(ref scan02Data, false);
                    // The register groups are serialized eight bytes each (see
                    // ChipRegValuesToBytes) and go to offset 2048 of the block.
                    byte[] regGroupData = ChipRegValuesToBytes(Register[index].Registers);

                    //查找配置的精准灰度数据
                    AddFrequencyModel addFrequencyModel = ((ICapabilityBase)paramList[index]).GetFrequencyModel();
                    // The offset is read again from the table by the matched parameter's own
                    // FixedValue, so the block lands in the slot for that frequency.
                    offSet = allFrequencyDic[addFrequencyModel.FixedValue];
                    if (addFrequencyModel != null && grayscaleCoefList != null)
                    {
                        for (int j = 0; j < grayscaleCoefList.Count; j++)
                        {
                            // A coefficient set belongs to this frequency when a fixed frequency
                            // shares its FixedValue, or a range frequency shares both bounds. The
                            // first match wins and its R, G and B tables and weights are used.
                            if ((addFrequencyModel.FrequencyType == FrequencyTypeEnum.FixedFrequence && addFrequencyModel.FixedValue == grayscaleCoefList[j].FixedValue) ||
                            (addFrequencyModel.FrequencyType == FrequencyTypeEnum.FrequencyRange && addFrequencyModel.RangeValueMin == grayscaleCoefList[j].RangeValueMin && addFrequencyModel.RangeValueMax == grayscaleCoefList[j].RangeValueMax))
                            {
                                dataLow2K = grayscaleCoefList[j].RGrayCoefData;
                                dataMiddle2K = grayscaleCoefList[j].GGrayCoefData;
                                dataUp2K = grayscaleCoefList[j].BGrayCoefData;
                                weightData = grayscaleCoefList[j].Magnitude;
                                isExistGrayCoef = true;
                                break;
                            }
                        }
                    }

                    // Without a matching set, the helper's default coefficients are used when it
                    // supplies one. Otherwise the zero-filled 2048-byte tables and 9 weight bytes
                    // allocated above stay in place.
                    if ((!isExistGrayCoef) && ImageQualityHelper.GetDefaulePreciseGrayCoef(out PreciseGrayscaleCoef defaulePrecise))
                    {
                        dataLow2K = defaulePrecise.RGrayCoefData;
                        dataMiddle2K = defaulePrecise.GGrayCoefData;
                        dataUp2K = defaulePrecise.BGrayCoefData;
                        weightData = defaulePrecise.Magnitude;
                    }

                    // The 9 weight bytes go to offsets 474 to 482 of the 02 copy before that copy
                    // is placed in the block. AnalysisChipRelatedDataV2 reads them back from
                    // 0x1DA, which is 474.
                    Array.Copy(weightData, 0, scan02Data, 474, weightData.Length);
                    // Block layout: head at 0, the 512-byte 02 copy at 16 to 527, registers from
                    // 2048, and R, G and B tables at 4096, 6144 and 8192, which fills the 10240
                    // bytes. The register bytes must fit in 2048, which allows at most 256 groups.
                    Array.Copy(headdata, 0, dataSixteen, 0, headdata.Length);
                    Array.Copy(scan02Data, 0, dataSixteen, 16, 512);
                    Array.Copy(regGroupData, 0, dataSixteen, 2048, regGroupData.Length);
                    Array.Copy(dataLow2K, 0, dataSixteen, 4096, dataLow2K.Length);
                    Array.Copy(dataMiddle2K, 0, dataSixteen, 6144, dataMiddle2K.Length);
                    Array.Copy(dataUp2K, 0, dataSixteen, 8192, dataUp2K.Length);
                }

                curFreIndex++;
                // PackageRequest output uses tag 169 with the slot offset. Any other TSource gets
                // a SendPackage block addressed at 0x37000000 plus the offset, and that block must
                // be castable to TSource.
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 169, DataFour = dataSixteen, Offset = (int)offSet, SleepTime = smartSleepTime }));
                }
                else
                {
                    list.Add((TSource)this.GetPackage(SendPackage.GetBlock(dataSixteen, (uint)(0x37000000 + offSet), smartSleepTime)));
                }
            }

            //把Index指定回现在选中的，全部下载完成之后再把Index设置为当前选中的这个
            SyncRegisterDataToReceiver(_receiverCard, SelectIndex);
            ((ICapabilityBase)paramList[SelectIndex]).UpdateCapability(-1);//调整基础数据主要是0x1d，0x30

            //广色域数据
            List<TSource> colorData=ImageEngineHelper.GetColorGamutPackageList<TSource>(grayscaleCoefList);
            //2.让芯片计算并开始下载
            if (typeof(TSource) == typeof(PackageRequest))
            {
                // After every slot has been queued, the card has been set back to SelectIndex and
                // UpdateCapability(-1) has run. Two command packets are then appended so they
                // follow all block writes, and the color gamut packets come last. The
                // PackageRequest form uses tags 160 and 163 with timeouts.
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 160, DataFour = new byte[] { 0x02 }, Offset = 0x82, Timeout = 2000, AfterTimeout = 50 }));
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 163, DataFour = new byte[1], Offset = -1, Timeout = 2000, AfterTimeout = 100 }));
                if (colorData?.Count > 0)
                {
                    list.AddRange(colorData);
                }
            }
            else
            {
                // The block form writes its two commands to the fixed addresses shown, each with a
                // 2000 timeout and 100 after-timeout, before the color gamut blocks.
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { 0x01 }, 0x02000082, 0, 2000, 100)));
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[1], 0x010000C1, 0, 2000, 100)));

                if (colorData?.Count > 0)
                {
                    list.AddRange(colorData);
                }
            }

            return list;
        }

        /// <summary>
        /// 芯片寄存器数据转字节
        /// </summary>
        /// <param name="chipRegGroupList"></param>
        /// <returns></returns>
        public byte[] ChipRegValuesToBytes(List<Register> chipRegGroupList)
        {
            // A null or empty register list gives null instead of an empty array.
            if (chipRegGroupList == null || chipRegGroupList.Count <= 0)
            {
                return null;
            }
            // Each register takes eight bytes: R, G, B and V as little-endian 16-bit values. Only
            // the low 16 bits of each are kept. For example, R = 0x1234 is written as 0x34 then
            // 0x12.
            byte[] bytResult = new byte[chipRegGroupList.Count * 8];
            for (int i = 0; i < chipRegGroupList.Count; i++)
            {
                bytResult[8 * i + 0] = (byte)(chipRegGroupList[i].R & 0xff);
                bytResult[8 * i + 1] = (byte)((chipRegGroupList[i].R >> 8) & 0xff);

                bytResult[8 * i + 2] = (byte)(chipRegGroupList[i].G & 0xff);
                bytResult[8 * i + 3] = (byte)((chipRegGroupList[i].G >> 8) & 0xff);

                bytResult[8 * i + 4] = (byte)(chipRegGroupList[i].B & 0xff);
                bytResult[8 * i + 5] = (byte)((chipRegGroupList[i].B >> 8) & 0xff);

                bytResult[8 * i + 6] = (byte)(chipRegGroupList[i].V & 0xff);
                bytResult[8 * i + 7] = (byte)((chipRegGroupList[i].V >> 8) & 0xff);
            }

            return bytResult;
        }
        #endregion 多层复用的接口
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public virtual void CopyItem(AddFrequencyModel addFrequencyModel)
        {
            //寄存器默认值
            Register.Add(GetDefaultRegister());

            // Like AddItem, the copy gets the fixed two-entry scan-code register default so
            // CodeRegister stays aligned with the other lists.
            CodeRegister.Add(new List<CodeRegister>
            {
                new CodeRegister() { Index = 1, RegisterValue = 40859 },
                new CodeRegister { Index = 2, RegisterValue = 33281 }
            });

            FrequencyDefaults.Add(addFrequencyModel);
            // An empty parameter list gets a new default T. Nothing is copied from it in that
            // case, and neither EditItem nor the grayscale copy below runs.
            if (CardParam?.Count <= 0)
            {
                CardParam.Add(new T());
            }
            else
            {
                // Otherwise the selected parameter is deep-copied by a JSON round-trip, with a new
                // default T as fallback when the copy comes back null.
                object newParam = ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType());
                if (newParam != null)
                {
                    CardParam.Add((T)newParam);
                }
                else
                {
                    CardParam.Add(new T());
                }

                // EditItem is empty in the base class, so a derived chip can adjust the copied
                // parameter for the new frequency.
                EditItem(addFrequencyModel);

                List<PreciseGrayscaleCoef> coefList = ((FrequencyMVVM)(MainWindow.DataContext)).GrayscaleCoefList;
                // Copies the grayscale coefficients of the selected frequency to the new one. The
                // matching is the same as in RemoveItem, and the clone takes the new frequency's
                // type, bounds and fixed value.
                if (coefList?.Count > 0 && SelectIndex >= 0)
                {
                    var copyPresice = coefList.Find(item => (item.FrequencyType == FrequencyDefaults[SelectIndex].FrequencyType && FrequencyDefaults[SelectIndex].FrequencyType == FrequencyTypeEnum.FrequencyRange && item.RangeValueMax == FrequencyDefaults[SelectIndex].RangeValueMax && item.RangeValueMin == FrequencyDefaults[SelectIndex].RangeValueMin) ||
                   (item.FrequencyType == FrequencyDefaults[SelectIndex].FrequencyType && FrequencyDefaults[SelectIndex].FrequencyType == FrequencyTypeEnum.FixedFrequence && item.FixedValue == FrequencyDefaults[SelectIndex].FixedValue));
                    if (copyPresice != null)
                    {
                        PreciseGrayscaleCoef addPreciseCoef = copyPresice.Clone();
                        addPreciseCoef.FrequencyType = addFrequencyModel.FrequencyType;
                        addPreciseCoef.RangeValueMin = addFrequencyModel.RangeValueMin;
                        addPreciseCoef.RangeValueMax = addFrequencyModel.RangeValueMax;
                        addPreciseCoef.FixedValue = addFrequencyModel.FixedValue;
                        ((FrequencyMVVM)(MainWindow.DataContext)).GrayscaleCoefList.Add(addPreciseCoef);
                        // The last FrequencyDefaults entry is the one appended above, so it is
                        // marked as imported once its coefficients have been copied.
                        FrequencyDefaults[FrequencyDefaults.Count - 1].Isimport = true;
                    }
                }
            }

            // Unlike AddItem, the decode chip and band-pass extend are appended whatever the
            // frequency version, and SelectIndex is left where it was.
            IDecodeChipCommon decodeChip = GetDefaultCodeChip();
            if (decodeChip != null)
            {
                CodeChipList.Add(decodeChip);
            }

            IBPDataGroupExtend bpEx= GetDefaultBPExtend();
            if (BPDataGroupExtend != null)
            {
                BPDataGroupExtend.Add(bpEx);
            }
        }

        /// <summary>
        /// 恢复芯片寄存器默认值
        /// </summary>
        public virtual void ResetChipRegister()
        {
            // The script's base properties supply RegGroupCnt, the register group count of the
            // chip in use. Nothing happens when the call returns null.
            object callJSResult = NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getBaseProp", null);
            if (callJSResult == null)
            {
                return;
            }
            // Loads a template receiver card for the module's driver chip type. Its register
            // groups supply the default values used for padding.
            ReceiverCard tempCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType));
            if (tempCard == null)
            {
                return;
            }
            //验证地址200偏移2048数据个数，以设置暂时使用的芯片为准   寄存器重新配置下，要不然调整模组时无法切换芯片
            Newtonsoft.Json.Linq.JObject jso = Newtonsoft.Json.JsonConvert.DeserializeObject(callJSResult.ToString()) as Newtonsoft.Json.Linq.JObject;
            int RegGroupCnt = int.Parse(jso["RegGroupCnt"].ToString());
            // Padding only happens when the template card has exactly RegGroupCnt groups, so every
            // index read below exists in the template.
            if (tempCard.ConstData.ChipRegisterGroups.Length != RegGroupCnt)
            {
                return;
            }

            //寄存器参数
            if (Register != null && Register.Count > 0)
            {
                //寄存器参数个数小于芯片个数
                for (int i = 0; i < Register.Count; i++)
                {
                    List<Register> items = Register[i].Registers;
                    // Register lists shorter than RegGroupCnt are padded with template values and
                    // marked as scan-02 registers hidden from the UI. Existing entries are not
                    // changed. For example, with 10 registers and RegGroupCnt 12, indexes 10 and
                    // 11 are added with IndexMsg "11" and "12".
                    if (items != null && items.Count < RegGroupCnt)
                    {
                        for (int j = items.Count; j < RegGroupCnt; j++)
                        {
                            items.Add(new Register
                            {
                                R = tempCard.ConstData.ChipRegisterGroups[j].Red,
                                G = tempCard.ConstData.ChipRegisterGroups[j].Green,
                                B = tempCard.ConstData.ChipRegisterGroups[j].Blue,
                                Index = j,
                                IndexMsg = (j + 1).ToString(),
                                IsScan02Reg = true,
                                IsShowInUI = false,
                            });
                        }
                    }
                }
            }

            // The receiver card's own register groups are padded the same way, with VRed 0. Arrays
            // already at least RegGroupCnt long are not shrunk.
            if (_receiverCard != null && _receiverCard.ConstData.ChipRegisterGroups.Length < RegGroupCnt)
            {
                List<RegValue.RegValueGroup> regs = _receiverCard.ConstData.ChipRegisterGroups.ToList();
                for (int i = regs.Count; i < RegGroupCnt; i++)
                {
                    regs.Add(new RegValue.RegValueGroup
                    {
                        Red = tempCard.ConstData.ChipRegisterGroups[i].Red,
                        Green = tempCard.ConstData.ChipRegisterGroups[i].Green,
                        Blue = tempCard.ConstData.ChipRegisterGroups[i].Blue,
                        VRed = 0
                    });
                }
                _receiverCard.ConstData.ChipRegisterGroups = regs.ToArray();
            }
        }

        /// <summary>
        /// The auto-setting steps run in a fixed order: OE show, RGB, data group, scan type,
        /// after-scan setting, distributing, finish. Finish and any step not listed here give
        /// AutoAdjustUnknow.
        /// </summary>
        public AutoSetStepType GetNextStep(AutoSetStepType curStep)
        {
            AutoSetStepType nextSet=AutoSetStepType.AutoAdjustUnknow;
            switch (curStep)
            {
                case AutoSetStepType.AutoAdjustOEShow:
                    nextSet=AutoSetStepType.AutoAdjustRGB;
                    break;
                case AutoSetStepType.AutoAdjustRGB:
                    nextSet=AutoSetStepType.AutoAdjustDataGroup;
                    break;
                case AutoSetStepType.AutoAdjustDataGroup:
                    nextSet=AutoSetStepType.AutoAdjustScanType;
                    break;
                case AutoSetStepType.AutoAdjustScanType:
                    nextSet=AutoSetStepType.AutoAdjustAfterScanSetting;
                    break;
                case AutoSetStepType.AutoAdjustAfterScanSetting:
                    nextSet=AutoSetStepType.AutoAdjustDistributing;
                    break;
                case AutoSetStepType.AutoAdjustDistributing:
                    nextSet=AutoSetStepType.AutoAdjustFinish;
                    break;
            }
            return nextSet;
        }

        /// <summary>
        /// Reverse of GetNextStep. OE show, the first step, and any step not listed give
        /// AutoAdjustUnknow.
        /// </summary>
        public virtual AutoSetStepType GetLastStep(AutoSetStepType curStep)
        {
            AutoSetStepType lastSet = AutoSetStepType.AutoAdjustUnknow;
            switch (curStep)
            {
                case AutoSetStepType.AutoAdjustRGB:
                    lastSet = AutoSetStepType.AutoAdjustOEShow;
                    break;
                case AutoSetStepType.AutoAdjustDataGroup:
                    lastSet = AutoSetStepType.AutoAdjustRGB;
                    break;
                case AutoSetStepType.AutoAdjustScanType:
                    lastSet = AutoSetStepType.AutoAdjustDataGroup;
                    break;
                case AutoSetStepType.AutoAdjustAfterScanSetting:
                    lastSet = AutoSetStepType.AutoAdjustScanType;
                    break;
                case AutoSetStepType.AutoAdjustDistributing:
                    lastSet = AutoSetStepType.AutoAdjustAfterScanSetting;
                    break;
                case AutoSetStepType.AutoAdjustFinish:
                    lastSet = AutoSetStepType.AutoAdjustDistributing;
                    break;
            }
            return lastSet;
        }

        public virtual bool FilledModuleInfoToScanBoardProperty()
        {
            try
            {
                // Reads the chip's base properties through the script and stores them in
                // _chipBaseProp. The show-height, scan-type and scan-setting methods below read
                // that field, so this method has to run before them.
                AutoSetStepParam nextStepParam = SmartSettingConstValue.Instance.NextStepParamInstance;
                object retBaseProp = NormalSingleton<ChipManager>.Instance.CallToJs(SmartSettingConstValue.Instance.NextStepParamInstance.ChipType, "getBaseProp");
                ReceiverCard cardInfo = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse((int)nextStepParam.ChipType));
                _chipBaseProp = JsonUtils.ToObject<ChipBaseProperty>(retBaseProp.ToString());
                // The template card becomes the shared receiver card only when none exists. After
                // that, the local field is pointed at the shared instance either way.
                if (CommonConstValue.Instance.ReceiverCardInstance == null)
                {
                    CommonConstValue.Instance.ReceiverCardInstance = cardInfo;
                }
                _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

                // Starts from the first module already in the cabinet when there is one. Otherwise
                // it starts from a blank module.
                LEDModuleObject module = new LEDModuleObject();
                if (_receiverCard != null && _receiverCard.ConstData.CabinetConstructionInfo != null && _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0)
                {
                    ModuleInCabinetObject moduleToCabinet = CabinetConstructionInfo.ModuleInfoToModuleInCabinetObject(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0]);
                    if (moduleToCabinet != null)
                    {
                        module = moduleToCabinet.Module;
                    }
                }

                // A module with no data groups is given 2, so the arrays and loops below have a
                // non-zero size.
                if (module.DataGroup <= 0)
                {
                    module.DataGroup = 2;
                }
                nextStepParam.IsPWMChip = _chipBaseProp.IsPWMChip;
                module.DriverChipType = nextStepParam.ChipType;
                module.DriverTypePro = nextStepParam.DriverTypePro;
                module.DecType = nextStepParam.DecodeType;
                module.DecodeTypePro = nextStepParam.DecodeTypePro;
                module.PixelCols = nextStepParam.PixColsInMod;
                module.PixelRows = nextStepParam.PixRowsInMod;
                module.ScreenDriverType = nextStepParam.ScrDriveType;
                module.SerialColorNum = nextStepParam.SerialColorNum;
                module.SerialDotsNumPerColor = nextStepParam.SerialDotsNumPerColor;
                // The scan type is the chip's maximum scan count. It is stored in both the module
                // and the next step parameters.
                module.ScanType = (ModuleScanType)_chipBaseProp.MaxScanCnt;
                module.ChipNumber = (byte)nextStepParam.ChipNumPerColor;
                // Data-group sequence, rows and start-position arrays are sized to the
                // regular-module maximum, while the driver-chip pairs are sized to DataGroup.
                module.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[module.DataGroup];
                nextStepParam.ScanType = (ModuleScanType)_chipBaseProp.MaxScanCnt;
                module.DataGroupSequence = new byte[(int)MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];
                module.RowsCtrlByDataGroup = new byte[(int)MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];
                module.StartPositionOfDataGroup = new byte[(int)MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];

                int copyLen = 0;
                if (_receiverCard != null)
                {
                    // Copies the data-group tables from the existing first module, up to the
                    // shorter of the maximum and its sequence length. Its rows and start-position
                    // arrays must be at least that long.
                    copyLen = Math.Min((int)MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE, _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence.Length);
                    for (int i = 0; i < copyLen; i++)
                    {
                        module.DataGroupSequence[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence[i];
                        module.RowsCtrlByDataGroup[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].RowsCtrlByDataGroup[i];
                        module.StartPositionOfDataGroup[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].StartPositionOfDataGroup[i];
                        // Only the first DataGroup entries get a driver-chip pair, each using the
                        // chip count per color from the step parameters.
                        if (i < module.DataGroupDriverChipNumPairArray.Length)
                        {
                            module.DataGroupDriverChipNumPairArray[i] = new DataGroupDriverChipNumPair { DataGroup = i, DriverChipNum = (int)(byte)nextStepParam.ChipNumPerColor };
                        }
                    }

                    //计算标定数据
                    List<IrregularModulePointInfo> listIrregularModulePointInfo = new List<IrregularModulePointInfo>();
                    for (int dataGroup = 0; dataGroup < module.DataGroup; dataGroup++)
                    {
                        for (int scanNo = 0; scanNo < (int)module.ScanType; scanNo++)
                        {
                            for (int poistion = 0; poistion < module.TotalPointInTable; poistion++)
                            {
                                IrregularModulePointInfo value = new IrregularModulePointInfo();
                                value.DataGroup = dataGroup;
                                value.ScanNo = scanNo;
                                value.Position = poistion;
                                value.OriginalX = poistion;
                                value.OriginalY = scanNo + dataGroup * (int)module.ScanType;
                                listIrregularModulePointInfo.Add(value);
                            }
                        }
                    }
                    module.IrregularPointInfoArray = listIrregularModulePointInfo.ToArray();

                    // The point table maps each position n to the pair (n, 0). Position values are
                    // cast to byte, so positions past 255 wrap.
                    module.PointTableData = new byte[module.TotalPointInTable * 2];
                    for (int n = 0; n < module.TotalPointInTable; ++n)
                    {
                        module.PointTableData[(2 * n) + 0] = (byte)n;
                        module.PointTableData[(2 * n) + 1] = 0;
                    }

                    LEDModuleObject addedModule = null;
                    // Replaces the whole cabinet construction with a new one that holds only this
                    // module at (0,0). The module-level chip, decode, polarity, scan and driver
                    // settings are then copied up to the cabinet level.
                    _receiverCard.ConstData.CabinetConstructionInfo = new CabinetConstructionInfo();
                    _receiverCard.ConstData.CabinetConstructionInfo.AddModule(module, 0, 0, ref addedModule);
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialRGBCode = new byte[] { 0, 1, 2, 3 };
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].RgbCode = new byte[] { 0, 1, 2, 3 };
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType = (int)(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType);
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverTypePro = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleOePolarity = (int)(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].OePolarity);
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType = (int)(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType);
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleScreenDriverType = (int)(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType);
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverTypePro = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;

                    // Capability parameters and register groups come from the template card of the
                    // chosen chip, with address extension reset to 0. The real data group count
                    // follows the card's physical count.
                    _receiverCard.ConstData.CapabilityParam = cardInfo.ConstData.CapabilityParam;
                    _receiverCard.ConstData.ChipRegisterGroups = cardInfo.ConstData.ChipRegisterGroups;
                    _receiverCard.ConstData.CapabilityParam.AddrExtend = 0;
                    _receiverCard.ConstData.CabinetConstructionInfo.RealDataGroupCount = _receiverCard.VarData.PhysicalDataGroupCount;

                    // Brightness is forced to 100 percent and 4095 overall and for each of R, G
                    // and B during automatic setup.
                    _receiverCard.VarData.DisplayParam.BrightPercent = 100f;
                    _receiverCard.VarData.DisplayParam.Brightness = 4095f;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.RBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.RBrightpercent = 100;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.GBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.GBrightpercent = 100;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.BBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.BBrightpercent = 100;
                    return true;
                }
                else
                {
                    // Without a receiver card or any module in it, nothing is written and the step
                    // reports failure.
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed script call or a missing template, is logged and
                // turns into a false result.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipAbstract",
                    Content = "FilledModuleInfoToScanBoardProperty Exception =" + ex.Message,
                    ErrLevel = ErrLevel.Exception
                });
                return false;
            }
        }

        public virtual bool GetAutoStepOEShowHeigh(out int height)
        {
            // The OE show step always uses a height of 256.
            height = 256;
            return true;
        }

        public virtual bool GetAutoStepRGBShowHeight(out int height)
        {
            // Height is the chip's maximum scan count once base properties are loaded, and 32
            // otherwise.
            height = 32;
            if (_chipBaseProp != null)
            {
                height = _chipBaseProp.MaxScanCnt;
            }
            return true;
        }

        public virtual bool GetAutoStepDataGroupShowHeight(out int height)
        {
            // Same rule as the RGB step: the maximum scan count, or 32 before base properties
            // exist.
            height = 32;
            if (_chipBaseProp != null)
            {
                height = _chipBaseProp.MaxScanCnt;
            }
            return true;
        }
        public virtual bool GetAutoStepScanTypeShowHeight(out int height)
        {
            // The scan-type step always shows a single row.
            height = 1;
            return true;
        }
        public virtual bool IsSupportScanType(AutoSetStepParam param)
        {
            // A scan type is supported when it does not exceed the chip's maximum scan count. The
            // result is false without base properties or a parameter.
            if (_chipBaseProp == null || param == null)
            {
                return false;
            }
            int maxScanCnt = _chipBaseProp.MaxScanCnt;
            if ((int)param.ScanType <= maxScanCnt)
            {
                return true;
            }
            return false;
        }

        public virtual bool UpdateScanBoardParamAfterScanSetting(AutoSetStepParam param)
        {
            if (param == null || _receiverCard == null)
            {
                return false;
            }
            // The card size becomes the module size in pixels chosen during setup.
            _receiverCard.VarData.Width = (uint)param.PixColsInMod;
            _receiverCard.VarData.Height = (uint)param.PixRowsInMod;
            // Points per driver equals chips per color times the chip's channel count, which
            // defaults to 16 without base properties. For example, 4 chips with 16 channels give
            // 64.
            int chipDriveNumPerChipPort = _chipBaseProp != null ? _chipBaseProp.ChannelCnt : 16;
            int pointCntPerDriver = param.ChipNumPerColor * chipDriveNumPerChipPort;
            for (int i = 0; i < _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length; i++)
            {
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].TotalPointInTable = pointCntPerDriver;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].ScanType = param.ScanType;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType = (int)param.ScanType;
                // Splits the packed RGB code into four 2-bit fields, starting from the low bits.
                // For example, 0xE4 (11 10 01 00) gives {0, 1, 2, 3}. The serial code below is
                // split the same way.
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].RgbCode = new byte[]
                {
                        (byte)((param.ConcurrentRGBCode >> 0) & 0x3),
                        (byte)(((param.ConcurrentRGBCode >> 2) & 0x3)),
                        (byte)((param.ConcurrentRGBCode >> 4) & 0x3),
                        (byte)((param.ConcurrentRGBCode >> 6) & 0x3)
                };
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].SerialRGBCode = new byte[]
                {
                        (byte)((param.SerialRGBCode >> 0) & 0x3),
                        (byte)(((param.SerialRGBCode >> 2) & 0x3)),
                        (byte)((param.SerialRGBCode >> 4) & 0x3),
                        (byte)((param.SerialRGBCode >> 6) & 0x3)
                };
                if (_chipBaseProp != null)
                {
                    // A PWM chip always gets positive OE polarity. Other chips keep the polarity
                    // chosen in the step.
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].OePolarity = _chipBaseProp.IsPWMChip ? ModuleOEPolarityType.PositivePolarity : param.OEPolarityType;
                }
            }

            _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType = (int)param.ScanType;
            _receiverCard.ConstData.CapabilityParam.PointCountPerDriver = (uint)pointCntPerDriver;
            // In parallel mode the shift unit count equals the points per driver. In serial mode
            // it is also multiplied by the serial color count, so 64 points with 3 colors give
            // 192.
            if (param.ScrDriveType == ModuleScreenDriverType.ParallelMode)
            {
                _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)(param.ChipNumPerColor * chipDriveNumPerChipPort);// 接收卡点数 = 芯片级联数 * 一个串变并驱动芯片的个数
            }
            else
            {
                _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)(param.ChipNumPerColor * chipDriveNumPerChipPort * param.SerialColorNum);//接收卡点数=芯片级联数*每颗驱动芯片支持点*RGB数
            }

            // Address extension is set to 5 after scan setting.
            // UpdateScanParamBeforeReturnScanSetting and FilledModuleInfoToScanBoardProperty set
            // it back to 0.
            _receiverCard.ConstData.CapabilityParam.AddrExtend = 5;
            return true;
        }

        public virtual bool UpdateScanBoardParamAfterDataGroupSetting(AutoSetStepParam param)
        {
            if (param == null || _receiverCard == null)
            {
                return false;
            }
            // Each module receives the chosen direction, group count and group tables.
            // DataGroupSequence must hold at least DataGroup entries, because each driver-chip
            // pair takes its group number from it.
            for (int i = 0; i < _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length; i++)
            {
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataDirectionType = param.DataDirectionType;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupCount = (int)param.DataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupSequence = param.DataGroupSequence;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].RowsCtrlByDataGroup = param.RowsCtrlByDataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].StartPositionOfDataGroup = param.StartPositionOfDataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[(int)param.DataGroup];
                for (int j = 0; j < param.DataGroup; j++)
                {
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupDriverChipNumPairArray[j] =
                    new DataGroupDriverChipNumPair { DataGroup = (int)param.DataGroupSequence[j], DriverChipNum = (int)param.ChipNumPerColor };
                }
            }

            // Physical and real group counts are the chosen count. The logical count is derived
            // from it and the screen drive type by the transform helper.
            _receiverCard.VarData.PhysicalDataGroupCount = (ushort)param.DataGroup;
            _receiverCard.ConstData.CabinetConstructionInfo.RealDataGroupCount = (int)param.DataGroup;
            _receiverCard.VarData.LogicalDataGroupCount = (byte)DMCustomTransform.RealDataGroupToLogicalFourthGeneration((int)param.DataGroup, param.ScrDriveType);
            return true;
        }
        public virtual bool UpdateScanBoardParamAfterDistributionFinish(AutoSetStepParam param)
        {
            // The field is refreshed from the shared instance first, because
            // FilledModuleInfoToScanBoardProperty may have created a new one.
            _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
            if (param == null || _receiverCard == null)
            {
                return false;
            }
            // Card parameters are rebuilt from the cabinet structure first, and the pixel size is
            // then set from the step parameters.
            _receiverCard.UpdateRecivedCardParamByCabinetStruct();
            _receiverCard.VarData.Width = (uint)param.PixColsInMod;
            _receiverCard.VarData.Height = (uint)param.PixRowsInMod;
            return true;
        }
        public virtual List<TSource> GetPackagesEnterDistributePoint<TSource>()
        {
            // The base chip has no packets for entering point distribution.
            return null;
        }

        public virtual void UpdateScanParamBeforeReturnScanSetting(ReceiverCard card)
        {
            if(card==null)
            {
                return;
            }
            // Puts the template card's capability parameters, register groups and whole VarData
            // back in place before returning to scan setting, which discards the brightness and
            // data-group changes of later steps.
            ReceiverCard tempCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse((int)SmartSettingConstValue.Instance.NextStepParamInstance.ChipType));
            if (tempCard != null)
            {
                card.ConstData.CapabilityParam = tempCard.ConstData.CapabilityParam;
                card.ConstData.ChipRegisterGroups = tempCard.ConstData.ChipRegisterGroups;
                card.VarData = tempCard.VarData;
            }
            // The first module takes its point count and scan type from the previous step's
            // parameters.
            if (card.ConstData.CabinetConstructionInfo.ModuleInfos?.Length > 0)
            {
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable = SmartSettingConstValue.Instance.LastStepParamInstance.TotalPointInTable;
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType = SmartSettingConstValue.Instance.LastStepParamInstance.ScanType;
                card.ConstData.CabinetConstructionInfo.ModuleScanType = (int)SmartSettingConstValue.Instance.LastStepParamInstance.ScanType;
            }
            if (SmartSettingConstValue.Instance.LastStepParamInstance.PointTable!=null) {
                // When the previous step had a point table, it is replaced by an identity table of
                // (n, 0) pairs covering TotalPointInTable points.
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData=new uint[card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable*2] ;
                for (int n = 0; n < card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable; ++n)
                {
                    card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[(2 * n) + 0] = (uint)n;
                    card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[(2 * n) + 1] = 0;
                }
            }

            // The real data group count follows the restored VarData, and the address extension
            // goes back to 0.
            card.ConstData.CabinetConstructionInfo.RealDataGroupCount = card.VarData.PhysicalDataGroupCount;
            card.ConstData.CapabilityParam.AddrExtend = 0;
        }

        public virtual void IReplace02Address(ref byte[] data,bool isSmartMode=false)
        {
            // Buffers shorter than 512 bytes are left alone. Smart mode writes 0x02 to byte 260
            // and clears byte 130. Normal mode only clears byte 260. The buffer is edited in
            // place.
            if (data != null && data.Length >= 512)
            {
                if (isSmartMode)
                {
                    data[260] = 0x02;
                    data[130] = 0x00;
                }
                else
                {
                    data[260] = 0x00;
                }
            }
        }

        #region V3数据解析
        public virtual bool ParseV3OneFrequencyData(RecviverCardReadParam readScanBoardParam, byte[] oneFrequencyData, int childIndex, out Tuple<byte[],byte[]> parseResult, out PreciseGrayscaleCoef oneFreGrayCoef)
        {
            parseResult = null;
            oneFreGrayCoef = null;
            // The helper splits one V3 frequency block. Item1 is the head, Item4 to Item7 are the
            // weight bytes and the R, G and B tables, and Item2 and Item3 are handed back to the
            // caller. A null result or a head that fails verification returns false.
            Tuple<byte[],byte[], byte[], byte[], byte[], byte[], byte[]> res=ReadScanBoardParamHelper.ParseFre3OneFrequencyData(oneFrequencyData);
            if (res==null)
                return false;
            byte[] headdata = res.Item1;
            if (!ReadScanBoardParamHelper.VertifyAutoFre3Head(headdata, out AddFrequencyModel addFrequency))
                return false;

            // An existing entry at childIndex takes the frequency found in the head. Otherwise
            // AddItem appends a new entry. Register[childIndex] below only lines up with that new
            // entry when childIndex equals the previous count.
            if (FrequencyDefaults != null && FrequencyDefaults.Count > childIndex)
            {
                FrequencyDefaults[childIndex].RangeValueMax = addFrequency.RangeValueMax;
                FrequencyDefaults[childIndex].RangeValueMin = addFrequency.RangeValueMin;
                FrequencyDefaults[childIndex].FrequencyType = addFrequency.FrequencyType;
                FrequencyDefaults[childIndex].FixedValue = addFrequency.FixedValue;
            }
            else
            {
                AddFrequencyModel model = new AddFrequencyModel();
                model.RangeValueMax = addFrequency.RangeValueMax;
                model.RangeValueMin = addFrequency.RangeValueMin;
                model.FrequencyType = addFrequency.FrequencyType;
                model.FixedValue = addFrequency.FixedValue;
                AddItem(model);
            }

            byte[] weightData = res.Item4;
            byte[] dataLow2K = res.Item5;
            byte[] dataMiddle2K= res.Item6;
            byte[] dataUp2K = res.Item7;

            //解寄存器
            ReadScanBoardParamHelper.ConvertRegisterData(res.Item3, Register[childIndex].Registers);
            //转换精准灰度类
            oneFreGrayCoef = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[childIndex], dataLow2K, dataMiddle2K, dataUp2K, weightData, readScanBoardParam.ColorGamutData);
            // The caller receives the two blocks that are not decoded here: Item2, and Item3,
            // which has already been converted into the register list.
            parseResult=new Tuple<byte[],byte[]>(res.Item2,res.Item3);
            return true;
        }

        /// <summary>
        /// 获取默认版本C的删穿数据
        /// </summary>
        /// <returns></returns>
        public virtual IBPDataGroupExtend GetDefaultBPExtend()
        {
            // The first extend object comes from the factory for the card's frequency version.
            // Later ones are JSON clones of the last entry. FreqVersion must have a value, since
            // .Value is read directly.
            IBPDataGroupExtend bpExtend;
            if (BPDataGroupExtend == null || BPDataGroupExtend.Count == 0)
            {
                bpExtend = ChipBPExtendHelper.GeChipDataGroupExtend(CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);
            }
            else
            {
                object lastCodeChip = BPDataGroupExtend.Last();
                bpExtend = ChipBPExtendHelper.GeChipDataGroupExtendByJson(JsonHelper.ToJson(lastCodeChip), CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);
            }
            if (bpExtend != null)
            {
                bpExtend.InitParam(TransferState.LocalToSaveCore);
            }
            return bpExtend;
        }
        #endregion
        #region 兼容版本管理的对象

        public List<TSource> GetPackages<TSource>(ReceiverCard card)
        {
            // Chooses the extend writer by the card's frequency version. Any version other than V2
            // or V3 uses the V1 layout.
            if (card.FreqVersion.Value == FreVerionEnum.V2)
            {
                return GetV2Packages<TSource>();
            }
            else if (card.FreqVersion.Value == FreVerionEnum.V3)
            {
                return GetV3Packages<TSource>();
            }
            return GetV1Packages<TSource>();
        }

        /// <summary>
        /// The read side uses the same version dispatch, so data written by a given writer is
        /// parsed by the matching parser.
        /// </summary>
        public void AnalysisDataGroupExtendData(RecviverCardReadParam readScanBoardParam, ReceiverCard card)
        {
            if (card.FreqVersion.Value == FreVerionEnum.V2)
            {
                ParseV2GeroupExtendData(readScanBoardParam);
            }
            else if (card.FreqVersion.Value == FreVerionEnum.V3)
            {
                ParseV3GeroupExtendData(readScanBoardParam);
            }
            else
            {
                ParseV1GeroupExtendData(readScanBoardParam);
            }
        }

        /// <summary>
        /// V1下载删穿参数
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        private List<TSource> GetV1Packages<TSource>()
        {
            // V1 carries one extend setting for the whole card, taken from the first list entry.
            // An empty list produces no packets.
            if (BPDataGroupExtend == null || BPDataGroupExtend.Count <= 0)
            {
                return null;
            }
            List<TSource> list = new List<TSource>();
            // The send data holds an on/off flag and three weights. Each weight is cut to one byte
            // for the V1 and V2 layouts.
            Tuple<bool, int, int, int> dataItem = ((IBPDataGroupExtend)BPDataGroupExtend[0]).GetSendData();
            bool isChange = dataItem.Item1;
            byte[] weightData = new byte[] { (byte)dataItem.Item2, (byte)dataItem.Item3, (byte)dataItem.Item4 };
            if (typeof(TSource) == typeof(PackageRequest))
            {
                // The request form queues one request with the flag byte, 0x14 when enabled and 0
                // otherwise, at offset 0x24. The block form writes that flag and also the three
                // weight bytes.
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xA0, DataFour = new byte[] { (byte)(isChange ? 0x14 : 0x00) }, Offset = 0x24, SleepTime =0}));
            }
            else
            {
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)(isChange ? 0x14 : 0x00) }, 0x02000024, 0)));//默认无删穿
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(weightData, 0x020004CB, 0)));//默认无删穿参数
            }
            return list;
        }

        /// <summary>
        /// V2下载删穿参数
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        private List<TSource> GetV2Packages<TSource>()
        {
            if (BPDataGroupExtend == null || BPDataGroupExtend.Count <= 0)
            {
                return null;
            }
            List<TSource> list = new List<TSource>();
            uint offSet = 0;
            // Extend bytes sit inside each 10240-byte frequency slot, past the 16-byte head. For
            // fixed frequency 30 the flag goes to 20480 + 16 + 0x24 = 20532 and the weights to
            // 20480 + 16 + 0x4CB = 21723. ParseV2GeroupExtendData reads both back from there.
            byte baseDataOffset = 0x10;//精准灰度基础数据从偏移0x10开始存储删穿数据
            foreach (int fre in this.FrequencyAddressOffsetMapping.Keys)
            {
                // Fixed frequencies with no stored entry are skipped. A stored one uses the extend
                // entry at the same list index as its FrequencyDefaults entry.
                int index = FrequencyDefaults.FindIndex(x => x.FixedValue == fre);
                if (index < 0)
                {
                    continue;
                }
                offSet = this.FrequencyAddressOffsetMapping[fre];

                Tuple<bool, int, int, int> dataItem = ((IBPDataGroupExtend)BPDataGroupExtend[index]).GetSendData();
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa9, DataFour = new byte[] { (byte)(dataItem.Item1 ? 0x14 : 0x00) }, Offset = (int)offSet + baseDataOffset+0x24, SleepTime =0}));
                    list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa9, DataFour = new byte[] { (byte)dataItem.Item2, (byte)dataItem.Item3, (byte)dataItem.Item4 }, Offset = (int)offSet + baseDataOffset + 0x4cb, SleepTime = 0 }));
                }
                else
                {
                    list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)(dataItem.Item1 ? 0x14 : 0x00) }, (uint)(0x37000000 + offSet + baseDataOffset + 0x24), 0)));//默认无删穿
                    list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)dataItem.Item2, (byte)dataItem.Item3, (byte)dataItem.Item4 }, (uint)(0x37000000 + offSet + baseDataOffset + 0x4cb), 0)));//默认无删穿参数
                }
            }

            //自定义频点
            List<float> listKeys = new List<float>();
            foreach (int key in this.FrequencyAddressOffsetMapping.Keys)
            {
                listKeys.Add(key);
            }
            // Custom frequencies are sorted ascending here as well, so slot i at 122880 + i ×
            // 10240 holds the same frequency as in GetPackagesV2.
            List<AddFrequencyModel> customFrequencyList = FrequencyDefaults.Where(item => !listKeys.Contains(item.FixedValue)).OrderBy(t => t.FixedValue).ToList();
            if (customFrequencyList?.Count > 0)
            {
                //采集频点
                for (int i = 0; i < 8; i++)
                {
                    offSet = (uint)(122880 + i * 10240);//基础数据+删改数据一起下载
                    float fre = 0;
                    if (i < customFrequencyList.Count)
                    {
                        fre = customFrequencyList[i].FixedValue;
                    }

                    int index = FrequencyDefaults.FindIndex(x => x.FixedValue == fre);

                    if (index < 0 || index > BPDataGroupExtend.Count - 1)
                    {
                        continue;
                    }

                    Tuple<bool, int, int, int> dataItem = ((IBPDataGroupExtend)BPDataGroupExtend[index]).GetSendData();
                    if (typeof(TSource) == typeof(PackageRequest))
                    {
                        list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa9, DataFour = new byte[] { (byte)(dataItem.Item1 ? 0x14 : 0x00) }, Offset = (int)offSet + baseDataOffset + 0x24, SleepTime = 0 }));
                        list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa9, DataFour = new byte[] { (byte)dataItem.Item2, (byte)dataItem.Item3, (byte)dataItem.Item4 }, Offset = (int)offSet + baseDataOffset + 0x4cb, SleepTime = 0 }));
                    }
                    else
                    {
                        list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)(dataItem.Item1 ? 0x14 : 0x00) }, (uint)(0x37000000 + offSet + baseDataOffset + 0x24), 0)));//默认无删穿
                        list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)dataItem.Item2, (byte)dataItem.Item3, (byte)dataItem.Item4 }, (uint)(0x37000000 + offSet + baseDataOffset + 0x4cb), 0)));//默认无删穿参数
                    }
                }
            }

            // After the per-slot writes, the first entry's flag is written to the global offset
            // 0x24 and a final command is queued with a 2000 timeout.
            Tuple<bool, int, int, int> dataItemFirst = ((IBPDataGroupExtend)BPDataGroupExtend[0]).GetSendData();
            if (typeof(TSource) == typeof(PackageRequest))
            {
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xA0, DataFour = new byte[] { (byte)(dataItemFirst.Item1 ? 0x14 : 0x00) }, Offset = 0x24, SleepTime = 0 }));//默认无删穿
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa3, DataFour = new byte[] { 0x00 }, Offset = -1, Timeout = 2000, AfterTimeout = 100 }));
            }
            else
            {
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)(dataItemFirst.Item1 ? 0x14 : 0x00) }, 0x02000024, 0)));//默认无删穿
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { 0x00 }, 0x010000C1, 0, 2000, 100)));
            }
            return list;
        }

        /// <summary>
        /// V3下载删穿参数
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        private List<TSource> GetV3Packages<TSource>()
        {
            // V3 uses the single BPDataGroupExtendV3 object for all frequencies. Without it no
            // packets are produced.
            if(BPDataGroupExtendV3 == null)
            {
                return null;
            }

            List<TSource> list = new List<TSource>();
            uint offSet = 0;
            Tuple<bool, int, int, int> dataItem = ((IBPDataGroupExtend)BPDataGroupExtendV3).GetSendData();
            bool isChange = dataItem.Item1;
            int[] intPassive = new int[3] {dataItem.Item2, dataItem.Item3,dataItem.Item4 };
            // Each weight is stored as a little-endian 32-bit value in the first four bytes of an
            // 8-byte slot, and the other four bytes stay zero. For example, 300 becomes 2C 01 00
            // 00 00 00 00 00.
            byte[] byteRes = new byte[intPassive.Length * 8];//24字节
            uint baseLen = 8213;
            for (int i = 0; i < intPassive.Length; i++)
            {
                byteRes[i * 8 + 0] = (byte)intPassive[i];
                byteRes[i * 8 + 1] = (byte)(intPassive[i] >> 8);
                byteRes[i * 8 + 2] = (byte)(intPassive[i] >> 16);
                byteRes[i * 8 + 3] = (byte)(intPassive[i] >> 24);
            }
            // The same 24 bytes are written once per frequency, at 8213 inside blocks 0x10000
            // apart. The third frequency gets 2 × 65536 + 8213 = 139285. ParseV3GeroupExtendData
            // reads offset 8213 of the first block.
            for (int index = 0; index < this.FrequencyDefaults.Count; index++)
            {
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xa9, DataFour = byteRes, Offset = (int)(offSet + baseLen), SleepTime = 0 }));
                }
                else
                {
                    list.Add((TSource)this.GetPackage(SendPackage.GetBlock(byteRes, (uint)(0x37000000 + offSet + baseLen), 0)));//默认无删穿
                }
                offSet += 0x10000;
            }
            // The global flag byte at 0x24 follows the per-frequency writes.
            if (typeof(TSource) == typeof(PackageRequest))
            {
                list.Add((TSource)this.GetPackage(new PackageRequest { TagAddr = 0xA0, DataFour = new byte[] { (byte)(isChange ? 0x14 : 0x00) }, Offset = 0x24, SleepTime = 0 }));//默认无删穿
            }
            else
            {
                list.Add((TSource)this.GetPackage(SendPackage.GetBlock(new byte[] { (byte)(isChange ? 0x14 : 0x00) }, 0x02000024, 0)));//默认无删穿
            }
            return list;
        }

        /// <summary>
        /// 解析删穿数据
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        private void ParseV1GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            // V1 parsing needs at least 256 bytes of offset-400 data and one extend entry.
            // Otherwise nothing changes.
            if (readScanBoardParam == null || readScanBoardParam.Address200Data?.Length < 0 || readScanBoardParam.Address200Offset400Data == null ||
                    readScanBoardParam.Address200Offset400Data.Length < 256 || BPDataGroupExtend == null || BPDataGroupExtend.Count <= 0//V1只能读取一次0x100偏移下的删穿数据
                )
            {
                return;
            }

            byte[] buffer = readScanBoardParam.Address200Offset400Data;
            // The flag counts as enabled only when byte 0x24 of the address-200 data is 0x14, the
            // value the V1 writer uses. The weights are the bytes at 0xCB to 0xCD.
            bool isChange = readScanBoardParam.Address200Data[0x24] == 0x14;
            int[] weightData = new int[3] { buffer[0xcb], buffer[0xcc], buffer[0xcd] };
            ((IBPDataGroupExtend)BPDataGroupExtend[0]).ParseData(isChange, weightData);
        }

        /// <summary>
        /// 读板卡获取
        /// </summary>
        private void ParseV2GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            // The read buffer is split into blocks of the V2 frequency length. A block whose head
            // fails verification is skipped without taking an extend index, so extend entries are
            // filled in the order of valid blocks.
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2
                || BPDataGroupExtend == null
                || BPDataGroupExtend.Count <= 0
            )
            {
                return;
            }

            byte[] readData = readScanBoardParam.ChipAutoAdjustRefreshData;
            int index = 0;
            for (int i = 0; i < readData.Length / Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2; i++)
            {
                byte[] oneFrequencyData = new byte[Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2];
                byte[] head = new byte[16];
                // 1536 bytes are taken from offset 0x10, so the V2 frequency length must be at
                // least 1552. The flag is at 0x24 and the weights at 0x4CB to 0x4CD, as
                // GetV2Packages writes them.
                byte[] address200Offset400Data = new byte[1536];

                //分割数据
                Array.Copy(readData, i * Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2, oneFrequencyData, 0, oneFrequencyData.Length);
                Array.Copy(oneFrequencyData, 0, head, 0, head.Length);
                Array.Copy(oneFrequencyData, 0x10, address200Offset400Data, 0, address200Offset400Data.Length);

                if (!ReadScanBoardParamHelper.VertifyAutoFre2Head(head))
                {
                    continue;
                }

                if (BPDataGroupExtend.Count > index)
                {
                    bool isChange = address200Offset400Data[0x24] == 0x14;
                    int[] weightData = new int[3] { address200Offset400Data[0x4cb], address200Offset400Data[0x4cc], address200Offset400Data[0x4cd] };
                    ((IBPDataGroupExtend)BPDataGroupExtend[index]).ParseData(isChange, weightData);
                }
                index++;
            }
        }

        /// <summary>
        /// 将删穿数据解析到删穿对象中去
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        private void ParseV3GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            // V3 parsing reads only the first frequency block: a 32-byte head and the 24 extend
            // bytes at 8213. The extend object has to exist already.
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV3
                || BPDataGroupExtendV3 == null)
            {
                return;
            }

            byte[] readData = readScanBoardParam.ChipAutoAdjustRefreshData;

            byte[] oneFrequencyData = new byte[Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV3];
            byte[] head = new byte[32];
            byte[] address200Offset400Data = new byte[24];//仅保留24字节删穿数据
            //分割数据
            Array.Copy(readData, 0, oneFrequencyData, 0, oneFrequencyData.Length);
            Array.Copy(oneFrequencyData, 0, head, 0, head.Length);
            Array.Copy(oneFrequencyData, 8213, address200Offset400Data, 0, address200Offset400Data.Length);
            if (!ReadScanBoardParamHelper.VertifyAutoFre3Head(head))
            {
                return;
            }
            // The flag comes from the card's address-200 data, not from the frequency block, which
            // matches the global 0x24 write in GetV3Packages.
            bool isChange = readScanBoardParam.Address200Data[0x24] == 0x14;
            int[] weightData = new int[3];
            for (int j = 0; j < 3; j++)
            {
                // Rebuilds each weight from the first four bytes of its 8-byte slot, in
                // little-endian order. This reverses the packing in GetV3Packages.
                weightData[j] = ((int)address200Offset400Data[j * 8 + 3] << 24) | ((int)address200Offset400Data[j * 8 + 2] << 16) | ((int)address200Offset400Data[j * 8 + 1] << 8) | address200Offset400Data[j * 8];
            }
            ((IBPDataGroupExtend)BPDataGroupExtendV3).ParseData(isChange, weightData);
        }

        public virtual void AnalysisChipRelatedData(RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            // Chip data is only decoded for V2. Other versions leave the card and the lists
            // unchanged.
            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
            {
                AnalysisChipRelatedDataV2(readScanBoardParam, ref card);
            }
        }

        /// <summary>
        /// 分析芯片相关内容 
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        /// <param name="card"></param>
        public virtual void AnalysisChipRelatedDataV2(RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            // Rebuilds the frequencies, registers and grayscale calibration from V2 blocks.
            // Existing calibration sets are cleared even when no block in the data turns out
            // valid.
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2)
            {
                return;
            }
            byte[] readData = readScanBoardParam.ChipAutoAdjustRefreshData;
            if (card.MutiModeCalibrationInfo == null)
            {
                card.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            }
            //解读取到的we数据进行类转换并且赋值
            if (card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
            {
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
            }
            card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Clear();

            List<PreciseGrayscaleCoef> listGray = new List<PreciseGrayscaleCoef>();
            int index = 0;
            for (int i = 0; i < readData.Length / Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2; i++)
            {
                byte[] oneFrequencyData = new byte[Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2];
                byte[] head = new byte[16];
                byte[] address200Offset400Data = new byte[512];
                // The register region is sized from the first entry's register count times eight,
                // so Register must hold at least one entry whose list is not null.
                byte[] regGroupData = new byte[Register[0].Registers.Count * 8];
                byte[] dataLow2K = new byte[2048];
                byte[] dataMiddle2K = new byte[2048];
                byte[] dataUp2K = new byte[2048];
                byte[] weightData = new byte[9];
                //分割数据
                Array.Copy(readData, i * Common.Params.ConstValue.Instance.OneFrequencyDataLenghtOfV2, oneFrequencyData, 0, oneFrequencyData.Length);
                Array.Copy(oneFrequencyData, 0, head, 0, head.Length);
                Array.Copy(oneFrequencyData, 0x10, address200Offset400Data, 0, address200Offset400Data.Length);
                Array.Copy(oneFrequencyData, 0x800, regGroupData, 0, regGroupData.Length);
                Array.Copy(oneFrequencyData, 0x1000, dataLow2K, 0, dataLow2K.Length);
                Array.Copy(oneFrequencyData, 0x1800, dataMiddle2K, 0, dataMiddle2K.Length);
                Array.Copy(oneFrequencyData, 0x2000, dataUp2K, 0, dataUp2K.Length);
                // The 9 weight bytes are taken from 0x1DA within the 02 copy.
                Array.Copy(address200Offset400Data, 0x1da, weightData, 0, weightData.Length);

                // 0x1DA is 474, the position where GetPackagesV2 puts the weights. Blocks with an
                // invalid head are skipped without taking an entry index.
                if (!ReadScanBoardParamHelper.VertifyAutoFre2Head(head))
                {
                    continue;
                }

                // The frequency is decoded from the head as a whole part (head[4] << 8 | head[0])
                // plus head[1] hundredths. For example, head[4] = 0, head[0] = 60 and head[1] = 50
                // give 60.5.
                float fre = (float)Convert.ToDecimal((head[4] << 8 | head[0]) + head[1] / 100.0);
                // Existing entries are overwritten in order of valid blocks and become fixed
                // frequencies. Extra blocks go through AddItem, which appends and also clones the
                // selected parameter.
                if (FrequencyDefaults != null && FrequencyDefaults.Count > index)
                {
                    FrequencyDefaults[index].RangeValueMax = fre;
                    FrequencyDefaults[index].RangeValueMin = fre;
                    FrequencyDefaults[index].FrequencyType = FrequencyTypeEnum.FixedFrequence;
                    FrequencyDefaults[index].FixedValue = fre;
                }
                else
                {
                    AddFrequencyModel model = new AddFrequencyModel();
                    model.RangeValueMax = fre;
                    model.RangeValueMin = fre;
                    model.FrequencyType = FrequencyTypeEnum.FixedFrequence;
                    model.FixedValue = fre;
                    AddItem(model);
                }

                ReadScanBoardParamHelper.ConvertRegisterData(regGroupData, Register[index].Registers);
                // Each block's 02 copy is applied to the card, so when several frequencies are
                // read the last valid block's values remain in the card.
                NormalSingleton<ReceiverCardOperate>.Instance.Address200DataToScanBoard(address200Offset400Data, ref card);
                if (CardParam[index] is ICapabilityBase capabilityBase)
                {
                    capabilityBase.Init(this, Register[index].Registers, FrequencyDefaults[index]);
                }
                PreciseGrayscaleCoef model2 = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[index], dataLow2K, dataMiddle2K, dataUp2K, weightData, readScanBoardParam.ColorGamutData);
                if (model2 != null)
                {
                    listGray.Add(model2);
                }

                index++;
            }
            if (listGray.Count > 0)
            {
                OneMutiModePreciseGrayscaleCoef model = new OneMutiModePreciseGrayscaleCoef();
                // All decoded coefficients are stored as one set under the mode name "Mode1".
                model.ModeName = "Mode1";
                model.PreciseGrayscaleCoefsList = listGray;
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(model);
            }
        }
        #endregion
        /// <summary>
        /// 让接收卡数据更加模组信息里面的基础值
        /// </summary>
        /// <param name="selectIndex"></param>
        public virtual void SyncRegisterDataToReceiver(ReceiverCard receiverCard, int selectIndex = -1)
        {
            // With no card parameters nothing is synced. A selectIndex of -1 means the current
            // SelectIndex.
            if (CardParam == null || CardParam.Count <= 0)
            {
                return;
            }
            int index = SelectIndex;

            if (selectIndex != -1)
            {
                index = selectIndex;
            }

            try
            {
                if (Register[index].Registers != null && Register[index].Registers.Count > 0)
                {
                    // Copies the shorter of the two lengths. Registers beyond the card's groups
                    // are ignored, and card groups beyond the register list keep their values.
                    int smallRegSize = Math.Min(Register[index].Registers.Count, receiverCard.ConstData.ChipRegisterGroups.Length);
                    for (int i = 0; i < smallRegSize; i++)
                    {
                        receiverCard.ConstData.ChipRegisterGroups[i].Red = Register[index].Registers[i].R;
                        receiverCard.ConstData.ChipRegisterGroups[i].Green = Register[index].Registers[i].G;
                        receiverCard.ConstData.ChipRegisterGroups[i].Blue = Register[index].Registers[i].B;
                        receiverCard.ConstData.ChipRegisterGroups[i].VRed = Register[index].Registers[i].V;
                    }
                }
                if (CardParam[index] is ICapabilityBase capabilityBase)
                {
                    capabilityBase.SaveUIParamToReceiverCard();
                }
            }
            catch (Exception ex)
            {
                // Failures such as an index out of range are logged and swallowed, so callers such
                // as GetPackagesV2 carry on with the card as it is.
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipAbstract<T> ",
                    Content = "SyncRegisterDataToReceiver Exception=" + ex.Message,
                    ErrLevel = ErrLevel.Exception
                });
            }
        }

        #region 内部清理
        /// <summary>
        /// 清理类中引用，方便释放内存  不要写在clearReferences()里
        /// </summary>
        protected virtual void ClearReferences()
        {

        }
        /// <summary>
        /// 清理类中引用，方便释放内存  不要写在clearReferences()里
        /// </summary>
        protected virtual void ClearCardParamReferences()
        {

        }
        /// <summary>
        /// 清理寄存器引用，方便释放内存
        /// </summary>
        protected virtual void ClearRegisterVMReferences()
        {
            // Each register model drops its own references and its register list, and loses its UI
            // control, before the list itself is released.
            if (Register == null || Register.Count <= 0)
            {
                return;
            }

            foreach (var register in Register)
            {
                register.ClearReference();
                register.Registers?.Clear();
                register.UC_Resister = null;
            }
        }

        /// <summary>
        /// 清理引用，方便释放内存
        /// </summary>
        public void ClearReference()
        {
            // Registers are cleared first, while Register is still set, then the two override
            // hooks run, and only then are the fields nulled. Methods that index the lists will
            // not work on this instance afterwards.
            ClearRegisterVMReferences();
            ClearCardParamReferences();
            ClearReferences();

            _receiverCard = null;
            ChipPlugin = null;
            AddFrequency = null;
            FrequencyDefaults = null;
            cardParam = null;
            Register = null;
            CodeRegister = null;
            CodeChipList = null;
            BPDataGroupExtend = null;
            BPDataGroupExtendV3 = null;
        }
        #endregion 内部清理
    }
}
