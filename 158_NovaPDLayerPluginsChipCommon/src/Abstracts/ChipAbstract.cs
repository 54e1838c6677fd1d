/*
 * Keeps one set of data for each display frequency a chip supports: a parameter object of type T,
 * a register set, a code-register pair, a decode chip and a data-group extension. These sit in
 * parallel lists that share one index, and SelectIndex names the entry the UI is working on.
 * InitParam drives the lifecycle by TransferState, and AddItem, CopyItem and RemoveItem keep the
 * lists aligned as frequencies come and go. Entry values are pushed one at a time into the shared
 * receiver card, which is then snapshotted into scan-board packets laid out per frequency version,
 * and the read-back methods parse those same layouts into the lists again. It also serves the
 * smart-setting wizard with step navigation and by building a one-module cabinet on the receiver
 * card.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Reflection;
using System.Windows;
using ChipCommon.Attributes;
using ChipCommon.Enums;
using ChipCommon.Factory;
using ChipCommon.Helper;
using ChipCommon.Interfaces;
using ChipCommon.Model;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;
using Common.Log;
using Common.ImageQuality.Helper;
using Common.Params;
using ConstValue = Common.Params.ConstValue;
using Common.Public.Enums;
using Common.SmartSetting.CommonData;
using Common.SmartSetting.Enum;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using LangStrResource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Nova.PDLayer.Plugins.ChipCommon.Helper;
using Nova.PDLayer.Plugins.ChipCommon.MVVM;
using Nova.PDLayer.Plugins.ChipsLoader;
using Nova.ProductPlatform.Common.Helper;
using PDLayer.Bin;
using ScanBoardAccessor;
using ScanBoardAccessor.Opration;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.CabinetConstruction;
using Nova.SampleFrameWork.Common;
using Nova.SILayer.HardwareWrapper;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Common;
using Nova.DMLayer.Common.Data;
using Nova.DMLayer.Object.Module;
using Nova.DMLayer.Object.RegValue;
using Nova.DMLayer.Object.ChipManager;
using Visibility = System.Windows.Visibility;
using RecviverCardReadParam = Nova.DMLayer.Object.Cabinet.CabinetConvertHelper.RecviverCardReadParam;

namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    /// <summary>
    /// T is the per-frequency parameter type, and new() lets an empty entry be created when there
    /// is nothing to copy. GetDefaultRegister and the Update branch of InitParam read the first
    /// custom attribute on T as a ChipChildAttribute, so that attribute must be present and come
    /// first. Most entry-level work goes through an ICapabilityBase cast of the CardParam items,
    /// and entries that don't implement it are skipped silently by most methods.
    /// </summary>
    public abstract class ChipAbstract<T> : ViewModelBase, IChipCommon, IUpdateCapability, IChipSmartSettingStepFactory, IReplace02Address, IChipBPExtendCommunication, IConvertChipReadDataFromScanBoard, IDecodeChipCommunication, ILctBitEighteen where T : class, new()
    {
        /// <summary>
        /// Shared block size. It is the width of the cbb parameter half and of the register half of
        /// each 2048-byte GetPackagesV2_1 packet, the length of each decode ROM table in
        /// GetDecodeParamPackages, and the fixed output length of the static ChipRegValuesToBytes.
        /// </summary>
        public const int ParamDataLength = 1024;

        /// <summary>
        /// Captured from the shared singleton when the object is constructed.
        /// FilledModuleInfoToScanBoardProperty and UpdateScanBoardParamAfterDistributionFinish read
        /// it again, and ClearReference sets it to null. Many methods bypass this field and read
        /// CommonConstValue.Instance.ReceiverCardInstance directly, so the two can refer to
        /// different cards if the singleton is replaced in between.
        /// </summary>
        private ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

        /// <summary>
        /// 标志正在通知UpdateCapability事件
        /// </summary>
        private bool _isNotifyingUpdateCapability = false;

        /// <summary>
        /// 保存当前芯片类型的基础属性
        /// </summary>
        protected ChipBaseProp _chipBaseProp;
        
        // 固定时间常量值
        private const float FixedNS = 125000000f;

        /// <summary>
        /// 帧数到扫描板扩展组数据地址偏移的对应关系
        /// </summary>
        protected Dictionary<int, uint> FrequencyAddressOffsetMapping = new Dictionary<int, uint>()
        {
            { 24, 0x000000 },
            { 25, 0x002800},
            { 30, 0x005000},
            { 48, 0x007800},
            { 50, 0x00A000},
            { 60, 0x00C800},
            { 72, 0x00F000},
            { 75, 0x011800},
            { 100, 0x014000},
            { 120, 0x016800},
            { 144, 0x019000},
            { 240, 0x01B800},
        };

        /// <summary>
        /// The newest instance registers itself as the globally selected chip, so constructing a
        /// second chip object takes over that global reference.
        /// </summary>
        public ChipAbstract()
        {
            global::ChipCommon.ConstValue.NowSelectChipCommon = this;
        }


        /// <summary>
        /// RemoveItem and both CopyItem overloads cast this control's DataContext to FrequencyMVVM
        /// to reach GrayscaleCoefList, so it must be assigned with that DataContext before those
        /// methods run.
        /// </summary>
        public UserControl MainWindow { get; set; }


        /// <summary>
        /// Not serialized, so after deserialization it must be assigned again before InitParam,
        /// which returns at once while it is null. Its UpdateCapabilityFullName is read as
        /// "assemblyFile,typeName".
        /// </summary>
        [JsonIgnore]
        public ChipPluginAttribute ChipPlugin { get; set; }


        public UserControl AddFrequency { get; set; }

        /// <summary>
        /// Acts only on the selected entry, and only when SelectIndex lies inside CardParam. It
        /// refreshes the entry's parameter status first and its decode parameter range second.
        /// </summary>
        public virtual void AfterInitParam()
        {
            if (CardParam != null && SelectIndex >= 0 && SelectIndex < CardParam.Count)
            {
                if(CardParam[SelectIndex] is ICapabilityBase iCapabilityBase)
                {
                    iCapabilityBase.SetParamStatus();
                    iCapabilityBase.UpdateDecodeParamRange();
                }
            }
        }
        
        /// <summary>
        /// Filled by InitParam from the scan type of the first module in the cabinet.
        /// </summary>
        public virtual uint ScanNum { get; set; } = 0;
        
        /// <summary>
        /// Filled by InitParam from ChipCaculatorHelper for the shared receiver card.
        /// </summary>
        public uint ShiftUnitPerScan { get; set; } = 0;

        /// <summary>
        /// Created by reflection in InitParam. The generic UpdateCapability&lt;T1&gt; forwards to
        /// it, so that call fails until InitParam has loaded it.
        /// </summary>
        [JsonIgnore]
        public IUpdateCapability updateCapability { get; set; }

        /// <summary>
        /// Always loads the update-capability helper, scan data and chip base properties first,
        /// then branches on transferState: Init builds one default entry, Update rebuilds register
        /// controls for deserialized data, SaveData copies card registers into the UI and saves
        /// every entry, LoadChipParamToUIForDistribute pushes UI values onto the card, and
        /// AddFre/CopyFreq only refresh the selected entry's decode range.
        /// </summary>
        public virtual void InitParam(TransferState transferState)
        {
            if (ChipPlugin == null)
                return;
            // The plugin string is split on commas, with part 0 as a file under BasePath and part
            // 1 as the full type name. A string without a comma throws here, and if the type is
            // not in that assembly the `as` cast leaves updateCapability null.
            var temp = ChipPlugin.UpdateCapabilityFullName.Split(',');
            updateCapability =
                Assembly.LoadFrom(global::ChipCommon.ConstValue.BasePath + "\\" + temp[0])
                    .CreateInstance(temp[1]) as IUpdateCapability;

            // Reads ModuleInfos[0], so the shared receiver card must already hold at least one
            // module.
            ScanNum = (uint)Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
            ShiftUnitPerScan = (uint)ChipCaculatorHelper.GetShiftUnitCount(Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance);

            // Cached base properties of the first module's driver chip. The smart-setting height
            // and scan-type helpers further down fall back to defaults while this is null.
            _chipBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);

            // Init makes every per-frequency list hold exactly one item, so index 0 is valid
            // everywhere afterwards.
            if (transferState == TransferState.Init)
            {
                // Assigns the backing field rather than the CardParam property, so no
                // property-changed notification is raised for the new list.
                cardParam = new List<T>()
                {
                    new T()
                };

                // Every new frequency gets this same two-entry code-register list. AddItem and
                // CopyItem build an identical one.
                CodeRegister = new List<List<CodeRegister>>() { new List<global::ChipCommon.Model.CodeRegister>() { new global::ChipCommon.Model.CodeRegister { Index = 1, RegisterValue = 0x9F9B }, new global::ChipCommon.Model.CodeRegister { Index = 2, RegisterValue = 0x8201 } } };
                // Register is still whatever it was before this line. When it is null or empty,
                // GetDefaultRegister seeds the registers from the card's ChipRegisterGroups;
                // otherwise it copies Register[SelectIndex].
                Register = new List<RegisterModel>() { GetDefaultRegister() };

                // For plugins declaring V2_5 or V4, the first frequency is a range from 23 to 60
                // with 60 as its fixed value. For any other plugin it is a fixed 60.
                if (ChipPlugin != null && (ChipPlugin.VsFreqVersion == FreVerionEnum.V2_5 || ChipPlugin.VsFreqVersion == FreVerionEnum.V4))
                {
                    FrequencyDefaults = new List<AddFrequencyModel>()
                    {
                        new AddFrequencyModel
                        {
                            RangeValueMin = 23,
                            RangeValueMax = 60,
                            FixedValue = 60,
                            FrequencyType = FrequencyTypeEnum.Range
                        }
                    };
                }
                else
                {
                    FrequencyDefaults = new List<AddFrequencyModel>()
                    {
                        new AddFrequencyModel
                        {
                            RangeValueMin = 60,
                            RangeValueMax = 60,
                            FixedValue = 60,
                            FrequencyType = FrequencyTypeEnum.Fixed
                        }
                    };
                }

                // Initialises the only entry with the first register list and the first frequency,
                // passing true as the final argument.
                if (CardParam[0] is ICapabilityBase baseParam)
                {
                    baseParam.Init(this, Register[0].Registers, FrequencyDefaults[0], true);
                }
            }
            else if (transferState == TransferState.Update)
            {
                // Deserialized RegisterModels get fresh register controls. The control type name
                // comes from T's ChipChildAttribute and is created from the assembly of the
                // concrete chip class, not this base class.
                String strName = (typeof(T).GetCustomAttributes(false)[0] as ChipChildAttribute).DriveUCFullName;
                
                foreach (var registerModel in Register)
                {
                    registerModel.UC_Resister = GetType().Assembly.CreateInstance(strName) as UserControl;
                    registerModel.Init();
                    foreach (var tempRegister in registerModel.Registers)
                    {
                        // Each register is rewired to the new control's DataContext and to
                        // NotifyUpdateCapability. The cast throws if the DataContext does not
                        // implement IUCPropertyNotify.
                        tempRegister.ActionValue = ((IUCPropertyNotify)registerModel.UC_Resister.DataContext).SetUCPropertyValue;
                        tempRegister.ActionValue3 = NotifyUpdateCapability;
                    }
                    ((IUCPropertyNotify) registerModel.UC_Resister.DataContext).SetAllRegisterToNormalMode(registerModel.Registers);
                }

                // ResetChipRegister first pads every register list and the card's group array up
                // to the chip's group count. UpdateEditParam then saves and re-initialises each
                // entry with its own register list and frequency.
                ResetChipRegister();
                UpdateEditParam();
            }
            else if (transferState == TransferState.SaveData)
            {
                // Pulls the card's current register groups into Register[0] before the entries are
                // saved.
                UpdateRegister();

                if (CardParam == null || CardParam.Count <= 0)
                {
                    return;
                }

                // Every entry is initialised with Register[0] and FrequencyDefaults[0], not with
                // its own index, and then saves its UI parameters to the card.
                for (int i = 0; i < CardParam.Count; i++)
                {
                    if (!(CardParam[i] is ICapabilityBase baseParam))
                    {
                        // The loop breaks rather than continues, so the first entry that is not
                        // ICapabilityBase stops saving for every entry after it.
                        break;
                    }
                    baseParam.Init(this, Register[0].Registers, FrequencyDefaults[0], true);
                    baseParam.SaveUIParamToReceiverCard();
                }
            }
            else if (transferState == TransferState.LoadChipParamToUIForDistribute)
            {
                // Copies the first register list onto the card's groups. Registers beyond the
                // card's group count are ignored.
                for (int i = 0; i < Register[0].Registers.Count; i++)
                {
                    if (i < Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups.Length)
                    {
                        Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Red = Register[0].Registers[i].R;
                        Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Green = Register[0].Registers[i].G;
                        Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Blue = Register[0].Registers[i].B;
                        Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].VRed = Register[0].Registers[i].V;
                    }
                }

                // VsFreMax is the largest fixed value, or range maximum for range entries, over
                // all frequencies, and 60 when there are none. For example, Fixed 50 and Range
                // 23–75 give max(50, 75) = 75.
                Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.VsFreMax =
                    FrequencyDefaults?.Count > 0 ?
                        FrequencyDefaults.Max(t => t.FrequencyType == FrequencyTypeEnum.Fixed ? t.FixedValue : t.RangeValueMax) : 60;
                Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.Luminance = 1000;

                // Each entry in turn writes its scan count into its registers, saves its
                // parameters to the shared card and applies its own fixed frequency. Each save
                // overwrites the card, so afterwards the card holds the last entry's state until
                // the selected entry is applied again below.
                for (int i = 0; i < CardParam.Count; i++)
                {
                    if (CardParam[i] is ICapabilityBase baseParam)
                    {
                        baseParam.SetScanCountToRegister(Register[i].Registers, 0, 5, 0);
                        baseParam.SaveUIParamToReceiverCard();
                        baseParam.UpdateCapability(FrequencyDefaults[i].FixedValue);
                    }
                }

                // Makes every decode chip a copy of the selected one before the card is returned
                // to the selected entry.
                SynDecodeExtendParam();

                // Puts the selected entry's registers and parameters back on the card, because the
                // loop above left the last entry there. It then regenerates the decode RAM table
                // for the selected entry.
                SyncRegisterDataToReceiver(_receiverCard, SelectIndex);
                if (CardParam[SelectIndex] is ICapabilityBase)
                {
                    ((ICapabilityBase) CardParam[SelectIndex]).SaveUIParamToReceiverCard();
                    ((ICapabilityBase) CardParam[SelectIndex]).UpdateCapability(FrequencyDefaults[SelectIndex].FixedValue);
                    // 芯片UC模式下手动生成译码数据
                    ((ICapabilityBase) CardParam[SelectIndex]).UpdateDecodeRamTable();
                    // The table returned by GetDecodeRamTable is not kept here. The call is made
                    // only when SelectIndex also lies inside CodeChipList.
                    if (CodeChipList != null && CodeChipList.Count > 0 && SelectIndex >= 0 && SelectIndex < CodeChipList.Count)
                    {
                        (CodeChipList[SelectIndex] as IDecodeCbbInterface)?.GetDecodeRamTable(new byte[ParamDataLength]);
                    }
                }
            }
            else if (transferState == TransferState.AddFre || transferState == TransferState.CopyFreq)
            {
                // Only the selected entry's decode parameter range is refreshed. SelectIndex is
                // checked against zero only, not against CardParam's length.
                if (SelectIndex >= 0 && CardParam[SelectIndex] is ICapabilityBase)
                {
                    ((ICapabilityBase)CardParam[SelectIndex]).UpdateDecodeParamRange();
                }
            }

            // 重设默认值
            Nova.DMLayer.Object.CommonConstValue.Instance.IsStopRealTime = false;
        }


        /// <summary>
        /// Copies the card's register groups into Register[0] only, bounded by the card's group
        /// count. Each register has IsUpdate cleared while its values change, and the control
        /// notifications are removed for the whole copy and added back afterwards.
        /// </summary>
        public virtual void UpdateRegister()
        {
            Register[0].RemoveUCNotify();
            for (int i = 0; i < Register[0].Registers.Count; i++)
            {
                if (i < Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups.Length)
                {
                    Register[0].Registers[i].IsUpdate = false;
                    Register[0].Registers[i].R = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Red;
                    Register[0].Registers[i].G = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Green;
                    Register[0].Registers[i].B = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].Blue;
                    Register[0].Registers[i].V = Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i].VRed;
                    Register[0].Registers[i].IsUpdate = true;
                }
            }
            Register[0].AddUCNotify();
        }


        /// <summary>
        /// Appends one item to every per-frequency list, makes the new item the selected one and
        /// applies its frequency. The new CardParam entry and its registers are copies of the
        /// previously selected entry, so GetDefaultRegister must run before SelectIndex moves.
        /// </summary>
        public virtual void AddItem(AddFrequencyModel addFrequencyModel)
        {
            FrequencyDefaults.Add(addFrequencyModel);
            Register.Add(GetDefaultRegister());
            CodeRegister.Add(new List<global::ChipCommon.Model.CodeRegister>() { new global::ChipCommon.Model.CodeRegister { Index = 1, RegisterValue = 0x9F9B }, new global::ChipCommon.Model.CodeRegister { Index = 2, RegisterValue = 0x8201 } });
            // A JSON round trip gives an independent copy of the selected entry that keeps its
            // runtime type. The result is cast to T.
            CardParam.Add((T)ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType()));
            
            // The new decode chip is cloned from the last one in CodeChipList. CodeChipList must
            // already exist whenever the factory returns a chip.
            var codeChip = GetDefaultCodeChip();
            if (codeChip != null)
            {
                CodeChipList.Add(codeChip);
            }

            // The data-group extension list only grows for V2 cards, and the single V3 extension
            // is dropped in that case.
            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
            {
                var chipExtend = GetDefaultBPExtend();
                if (BPDataGroupExtend != null)
                {
                    BPDataGroupExtend.Add(chipExtend);
                }
                BPDataGroupExtendV3 = null;
            }
            
            SelectIndex = (CardParam != null && CardParam.Count > 0) ? CardParam.Count - 1 : 0;

            // Parameters are calculated from the new frequency before the new entry is initialised
            // and saved to the card.
            CalculateParm(addFrequencyModel);
            if (CardParam[SelectIndex] is ICapabilityBase tempIicon)
            {
                tempIicon.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], true);
                tempIicon.SaveUIParamToReceiverCard();
            }
        }

        
        /// <summary>
        /// Same as the appending overload, but every list is inserted at insertIndex.
        /// GetDefaultRegister runs after FrequencyDefaults is shifted but before Register is, so
        /// Register[SelectIndex] is still the source entry. CardParam is also copied before its own
        /// insert, so CardParam[SelectIndex] still refers to the source.
        /// </summary>
        public virtual void AddItem(int insertIndex, AddFrequencyModel addFrequencyModel)
        {
            FrequencyDefaults.Insert(insertIndex, addFrequencyModel);
            Register.Insert(insertIndex, GetDefaultRegister());
            CodeRegister.Insert(insertIndex, new List<global::ChipCommon.Model.CodeRegister>() { new global::ChipCommon.Model.CodeRegister { Index = 1, RegisterValue = 0x9F9B }, new global::ChipCommon.Model.CodeRegister { Index = 2, RegisterValue = 0x8201 } });
            CardParam.Insert(insertIndex, (T)ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType()));

            var codeChip = GetDefaultCodeChip();
            if (codeChip != null)
            {
                CodeChipList.Insert(insertIndex, codeChip);
            }

            if (CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
            {
                var chipExtend = GetDefaultBPExtend();
                if (BPDataGroupExtend != null)
                {
                    BPDataGroupExtend.Insert(insertIndex, chipExtend);
                }
                BPDataGroupExtendV3 = null;
            }

            // The inserted entry becomes the selected one.
            SelectIndex = (CardParam != null && CardParam.Count > 0) ? insertIndex : 0;

            CalculateParm(addFrequencyModel);
            if (CardParam[SelectIndex] is ICapabilityBase tempIicon)
            {
                tempIicon.Init(this, Register[SelectIndex].Registers, FrequencyDefaults[SelectIndex], true);
                tempIicon.SaveUIParamToReceiverCard();
            }
        }

        /// <summary>
        /// Raised with a list of (uint, byte[], int) tuples. GetDefaultRegister subscribes
        /// TriggerChipEvent to each register control's ChipHandlerNotify, so chip communication
        /// from those controls is surfaced here.
        /// </summary>
        public event Action<List<Tuple<uint, byte[], int>>> OnChipEvent;
        /// <summary>
        /// Wraps a single tuple in a one-item list so that subscribers always receive a list.
        /// </summary>
        public virtual void TriggerChipEvent(Tuple<uint, byte[], int> data)
        {
            List<Tuple<uint, byte[], int>> tdatas = new List<Tuple<uint, byte[], int>> { data };
            OnChipEvent?.Invoke(tdatas);
        }
        public virtual void TriggerChipEvent(List<Tuple<uint, byte[], int>> data)
        {
            OnChipEvent?.Invoke(data);
        }

        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        private void CalculateParm(AddFrequencyModel addFrequencyModel)
        {
            // Only V2 and V3 cards recalculate. Any other frequency version leaves the card
            // unchanged.
            if (_receiverCard.FreqVersion != FreVerionEnum.V2 && _receiverCard.FreqVersion != FreVerionEnum.V3)
            {
                return;
            }

            // The chip script's "getXBitData" result must be JSON with an "xBitEn" field that
            // parses as a byte. A missing key or a non-numeric value throws from this method.
            var resultBaseProp =
                            NormalSingleton<ChipManager>.Instance.CallToJs(
                                (ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getXBitData", null);

            JObject resultObj = JsonConvert.DeserializeObject(resultBaseProp.ToString()) as JObject;


            byte xBitAble = byte.Parse(resultObj["xBitEn"].ToString());

            //是否需要更新Scanboard上的数据
            IChipCommon common = null;
            IUpdateCapability iUpdateCapability = null;
            // The check uses the chip selected on the card by SelectChipModelIndex. With no chips
            // on the card, isUpdate stays false and the script path is used.
            if (_receiverCard.ChipList != null && _receiverCard.ChipList.Count > 0)
            {
                common = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
                iUpdateCapability = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IUpdateCapability;
            }

            bool isUpdate = false;
            if (common != null)
            {
                // An exact string match on the plugin's update-capability name picks the
                // in-process update path. Any other name, however close, goes to the chip script's
                // "updateParams" call with the fixed frequency, the card's ConstData and the xBit
                // flag.
                isUpdate = common.ChipPlugin.UpdateCapabilityFullName.Equals("ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp");
            }

            if (isUpdate)
            {
                iUpdateCapability.UpdateCapability<bool>(_receiverCard, addFrequencyModel.FixedValue);
            }
            else
            {
                NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "updateParams",
                    addFrequencyModel.FixedValue, _receiverCard.ConstData, xBitAble != 0
                    );
            }
        }
        
        /// <summary>
        /// 计算参数
        /// </summary>
        /// <param name="field"></param>
        public void CalculateParm(float field)
        {
            // Follows the same decision as the private overload but takes the frequency value
            // directly. The two copies of this logic must be kept in step when either one changes.
            if (_receiverCard.FreqVersion != FreVerionEnum.V2 && _receiverCard.FreqVersion != FreVerionEnum.V3)
            {
                return;
            }

            var resultBaseProp =
                            NormalSingleton<ChipManager>.Instance.CallToJs(
                                (ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getXBitData", null);

            JObject resultObj = JsonConvert.DeserializeObject(resultBaseProp.ToString()) as JObject;


            byte xBitAble = byte.Parse(resultObj["xBitEn"].ToString());

            //是否需要更新Scanboard上的数据
            IChipCommon common = null;
            IUpdateCapability iUpdateCapability = null;
            if (_receiverCard.ChipList != null && _receiverCard.ChipList.Count > 0)
            {
                common = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
                iUpdateCapability = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IUpdateCapability;
            }

            bool isUpdate = false;
            if (common != null)
            {
                isUpdate = common.ChipPlugin.UpdateCapabilityFullName.Equals("ChipCommon.dll,ChipCommon.Instances.UpdateCapabilityByCharp");
            }

            if (isUpdate)
            {
                iUpdateCapability.UpdateCapability<bool>(_receiverCard, field);
            }
            else
            {
                NormalSingleton<ChipManager>.Instance.CallToJs((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "updateParams",
                    field, _receiverCard.ConstData, xBitAble != 0
                    );
            }
        }


        /// <summary>
        /// Negative indexes are ignored. CardParam, Register, CodeRegister and FrequencyDefaults
        /// are removed at the index without a bound check, while CodeChipList and, on V2 cards,
        /// BPDataGroupExtend only lose an item when the index lies inside them. SelectIndex is not
        /// adjusted, so it may point past the end afterwards.
        /// </summary>
        public virtual void RemoveItem(int index)
        {
            if (index < 0)
            {
                return;
            }
            //将灰度系数中当前频率所对应的灰度系数数据给删除
            List<PreciseGrayscaleCoef> PreciseGrayScalecoefsList = ((FrequencyMVVM)MainWindow.DataContext).GrayscaleCoefList;
            PreciseGrayscaleCoef preciseGrayscaleCoef;
            // Before the frequency is removed, its grayscale coefficient is looked up in the main
            // window's list. MainWindow must be set and its DataContext must be a FrequencyMVVM.
            if (PreciseGrayScalecoefsList != null && PreciseGrayScalecoefsList.Count > 0 && FrequencyDefaults != null && index < FrequencyDefaults.Count)
            {
                // A coefficient matches on the same frequency type plus, for Range, equal min and
                // max, or, for Fixed, an equal fixed value. Only the first match is removed.
                preciseGrayscaleCoef = PreciseGrayScalecoefsList.Find(
                    item => (item.FrequencyType == FrequencyDefaults[index].FrequencyType && FrequencyDefaults[index].FrequencyType == FrequencyTypeEnum.Range &&
                    item.RangeValueMax == FrequencyDefaults[index].RangeValueMax && item.RangeValueMin == FrequencyDefaults[index].RangeValueMin) ||
                    (item.FrequencyType == FrequencyDefaults[index].FrequencyType && FrequencyDefaults[index].FrequencyType == FrequencyTypeEnum.Fixed &&
                    item.FixedValue == FrequencyDefaults[index].FixedValue));

                if (preciseGrayscaleCoef != null)
                {
                    PreciseGrayScalecoefsList.Remove(preciseGrayscaleCoef);
                }    
            }

            CardParam?.RemoveAt(index);
            Register?.RemoveAt(index);
            CodeRegister?.RemoveAt(index);
            FrequencyDefaults?.RemoveAt(index);

            if (CodeChipList?.Count > 0 && index <= (CodeChipList?.Count - 1))
            {
                CodeChipList?.RemoveAt(index);   
            }

            if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
            { 
                if (BPDataGroupExtend?.Count > 0 && index <= (BPDataGroupExtend.Count - 1))
                {
                    BPDataGroupExtend?.RemoveAt(index);
                }
            }
        }
        
        /// <summary>
        /// Applies the model's fixed value to whichever entry SelectIndex names. An index outside
        /// CardParam yields null and the call does nothing.
        /// </summary>
        public virtual void EditItem(AddFrequencyModel addFrequencyModel)
        {
            if (CardParam?.ElementAtOrDefault(SelectIndex) is ICapabilityBase tempIicon)
            {
               tempIicon.UpdateCapability(addFrequencyModel.FixedValue);
            }
        }

        /// <summary>
        /// Always replaces FrequencyDefaults[0], whatever SelectIndex is, then re-initialises the
        /// selected entry with the new model (passing false) and applies its fixed value.
        /// </summary>
        public virtual void EditFrequency(AddFrequencyModel addFrequencyModel)
        {
            FrequencyDefaults[0] = addFrequencyModel;

            if (CardParam?.ElementAtOrDefault(SelectIndex) is ICapabilityBase tempIicon)
            {
                tempIicon.Init(this, Register[SelectIndex].Registers, addFrequencyModel, false);
                tempIicon.UpdateCapability(addFrequencyModel.FixedValue);
            }
        }

        /// <summary>
        /// Returns -1 for an empty list. Otherwise it returns the first index matching under the
        /// same rule RemoveItem uses, for example Fixed 60 matching only Fixed 60 entries and not a
        /// Range 23–60 entry.
        /// </summary>
        public int FindSelectedFrequencyIndex(AddFrequencyModel addFrequency)
        {
            if (FrequencyDefaults?.Count <= 0)
            {
                return -1;
            }

            return FrequencyDefaults.ToList().FindIndex(
                item =>
                    (item.FrequencyType == addFrequency.FrequencyType && addFrequency.FrequencyType == FrequencyTypeEnum.Range &&
                    item.RangeValueMax == addFrequency.RangeValueMax && item.RangeValueMin == addFrequency.RangeValueMin) ||
                    (item.FrequencyType == addFrequency.FrequencyType && addFrequency.FrequencyType == FrequencyTypeEnum.Fixed &&
                    item.FixedValue == addFrequency.FixedValue));
        }

        /// <summary>
        /// The first range that contains the value wins at once. Otherwise the fixed entry nearest
        /// the value is kept, and the strict less-than keeps the earlier one on ties. Null entries
        /// are skipped, and 0 is returned when nothing matches.
        /// </summary>
        public int FindCurrentFreqIndex(double currentFrequency)
        {
            int currentFreModelIndex = 0;
            double currentDifference = double.MaxValue;
            for (var i = 0; i < FrequencyDefaults?.Count; i++)
            {
                if (FrequencyDefaults[i] == null)
                {
                    continue;
                }

                if (FrequencyDefaults[i].FrequencyType == FrequencyTypeEnum.Range)
                {
                    // Example with [Fixed 50, Fixed 75, Range 23–60] and 58: index 0 is kept at
                    // distance 8, 75 is farther at 17, then the range holds 58 and returns 2. A
                    // later range can therefore override an earlier, closer fixed value.
                    if (FrequencyDefaults[i].RangeValueMin <= currentFrequency && FrequencyDefaults[i].RangeValueMax >= currentFrequency)
                    {
                        currentFreModelIndex = i;
                        break;
                    }
                }
                else
                {
                    if (Math.Abs(FrequencyDefaults[i].FixedValue - currentFrequency) < currentDifference)
                    {
                        currentFreModelIndex = i;
                        currentDifference = Math.Abs(FrequencyDefaults[i].FixedValue - currentFrequency);
                    }
                }
            }

            return currentFreModelIndex;
        }

        /// <summary>
        /// 通过参数组包，把参数同步到所有频点
        /// </summary>
        /// <param name="paramEnum"></param>
        public virtual void SynAllFreParam(ReceiverParamEnum paramEnum)
        {
           
        }
        

        /// <summary>
        /// One model per frequency. Index i here, in CardParam, Register and CodeRegister, and in
        /// CodeChipList and BPDataGroupExtend when they are populated, all describe the same
        /// frequency.
        /// </summary>
        public List<AddFrequencyModel> FrequencyDefaults { get; set; }


        /// <summary>
        /// Backing field assigned directly by InitParam(Init) and ClearReference, which bypasses
        /// the change notification in the setter.
        /// </summary>
        private List<T> cardParam;
        
        /// <summary>
        /// Goes through MvvmLight's Set, so only assigning a whole new list raises change
        /// notification. Adding or removing items does not.
        /// </summary>
        [DataType(DataTypeEnum.Param)]
        public List<T> CardParam
        {
            get => cardParam;
            set => Set(nameof(CardParam), ref cardParam, value);
        }


        /// <summary>
        /// One RegisterModel per frequency, each holding its control and its R/G/B/V register list.
        /// </summary>
        [DataType(DataTypeEnum.Register)]
        public List<RegisterModel> Register { get; set; }
        
        
        /// <summary>
        /// One code-register list per frequency. Each is created with the same two default entries.
        /// </summary>
        [DataType(DataTypeEnum.CodeRegister)]
        public List<List<CodeRegister>> CodeRegister { get; set; }


        /// <summary>
        /// Decode chips kept as plain objects, cast to IDecodeChipCommon or IDecodeCbbInterface
        /// where they are used. The list may be shorter than CardParam when the factory returned no
        /// chip.
        /// </summary>
        [DataType(DataTypeEnum.CodeRegister)]
        public List<object> CodeChipList { get; set; }


        /// <summary>
        /// Not validated when set. Many methods index the per-frequency lists with it directly.
        /// </summary>
        public int SelectIndex { get; set; }


        /// <summary>
        /// The base class reports 1 unless a chip class overrides it. This is separate from the
        /// plugin attribute's VsFreqVersion enum that InitParam checks.
        /// </summary>
        public virtual float VsFreqVersion { get => 1f; }


        public string ModeName { get; set; }

        /// <summary>
        /// A single data-group extension, not a list. GetV1Packages and ParseV1GeroupExtendData use
        /// it for V3 and V4 cards, GetV3Packages and ParseV3GeroupExtendData use it for V2_5 cards,
        /// and AddItem clears it on V2 cards.
        /// </summary>
        public object BPDataGroupExtendV3 { get; set; }

        /// <summary>
        /// One data-group extension per frequency, used on V2 cards by GetV2Packages and
        /// ParseV2GeroupExtendData, which index it in parallel with FrequencyDefaults.
        /// </summary>
        [DataType(DataTypeEnum.BPDataGroupExtend)]
        public List<object> BPDataGroupExtend { get; set; }

        /// <summary>
        /// 自动获取芯片对应的寄存器UC模块初始化
        /// </summary>
        /// <returns></returns>
        public virtual RegisterModel GetDefaultRegister()
        {
            // The control type name comes from T's first custom attribute, and the control is
            // created from the assembly of the concrete chip class. If that attribute is not a
            // ChipChildAttribute, reading DriveUCFullName throws.
            String strName = (typeof(T).GetCustomAttributes(false)[0] as ChipChildAttribute).DriveUCFullName;
            var defaultRegister = new RegisterModel()
            {
                UC_Resister = GetType().Assembly.CreateInstance(strName) as UserControl,
                Registers = new List<global::ChipCommon.Model.Register>()
            };
            defaultRegister.Init();

            //芯片通讯事件订下沉在app层
            IChipHandlerNotify chipHandlerNotify = defaultRegister.UC_Resister.DataContext as IChipHandlerNotify;
            // Removing the handler before adding it stops TriggerChipEvent from being subscribed
            // twice when the same DataContext instance is reused.
            if (chipHandlerNotify != null)
            {
                chipHandlerNotify.ChipHandlerNotify -= TriggerChipEvent;
                chipHandlerNotify.ChipHandlerNotify += TriggerChipEvent;
            }

            var registers = new List<global::ChipCommon.Model.Register>();

            // With no registers yet, new registers take their values from the card's
            // ChipRegisterGroups. Otherwise they copy R, G, B and V from Register[SelectIndex], so
            // a new frequency starts as a copy of the selected one.
            bool isFirst = Register == null || Register.Count == 0;
            if (isFirst)
            {
                for (var i = 0;
                    i < Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups.Length;
                    i++)
                {

                    RegValueGroup defaultRegValueGroup =
                        Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[i];

                    var tempRegister = new global::ChipCommon.Model.Register();
                    if (defaultRegister.UC_Resister != null)
                    {
                        tempRegister.ActionValue = ((IUCPropertyNotify)defaultRegister.UC_Resister.DataContext).SetUCPropertyValue;
                        tempRegister.ActionValue3 = NotifyUpdateCapability;
                        // Indexes and their display text are 1-based: group 0 becomes register 1
                        // with text "1".
                        tempRegister.Index = i + 1;
                        tempRegister.IndexMsg = (i + 1).ToString();
                        tempRegister.R = defaultRegValueGroup.Red;
                        tempRegister.G = defaultRegValueGroup.Green;
                        tempRegister.B = defaultRegValueGroup.Blue;
                        tempRegister.V = defaultRegValueGroup.VRed;
                        defaultRegister.AddRegister(tempRegister);
                        registers.Add(tempRegister);
                    }
                }
            }
            else
            {
                // Copies from the entry SelectIndex names at the time of the call. Callers that
                // move SelectIndex must do so only after this runs.
                var oldRegister = Register[SelectIndex];
                for (var i = 0; i < oldRegister.Registers.Count; i++)
                {
                    global::ChipCommon.Model.Register oldtempRegister = oldRegister.Registers[i];
                    var tempRegister = new global::ChipCommon.Model.Register();
                    if (defaultRegister.UC_Resister != null)
                    {
                        tempRegister.ActionValue = ((IUCPropertyNotify) defaultRegister.UC_Resister.DataContext).SetUCPropertyValue;
                        tempRegister.ActionValue3 = NotifyUpdateCapability;
                        tempRegister.Index = i + 1;
                        tempRegister.IndexMsg = (i + 1).ToString();
                        tempRegister.R = oldtempRegister.R;
                        tempRegister.G = oldtempRegister.G;
                        tempRegister.B = oldtempRegister.B;
                        tempRegister.V = oldtempRegister.V;
                        defaultRegister.AddRegister(tempRegister);
                        registers.Add(tempRegister);
                    }
                }
            
            }
            ((IUCPropertyNotify) defaultRegister.UC_Resister.DataContext).SetAllRegisterToNormalMode(registers);
            return defaultRegister;
        }

        /// <summary>
        /// Re-entrant calls return at once while a notification is being sent.
        /// </summary>
        public virtual void NotifyUpdateCapability(global::ChipCommon.Model.Register register)
        {
            // 防止重复通知
            if (_isNotifyingUpdateCapability)
            {
                return;
            }
            // Nothing is sent for V2 or V4 cards, while ConstValue.Instance.IsEditing is true, or
            // when the selected entry is not ICapabilityBase. AnalysisChipRelatedDataV2_1 sets
            // IsEditing around entry initialisation to silence this.
            if (FrequencyDefaults != null && Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion != FreVerionEnum.V2 &&
                !ConstValue.Instance.IsEditing &&
                CardParam[SelectIndex] is ICapabilityBase && (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion != FreVerionEnum.V4))
            {
                try
                {
                    _isNotifyingUpdateCapability = true;
                    // Two messages go out under the same token: first the selected fixed frequency
                    // as a float, then the register itself. MvvmLight delivers each only to
                    // recipients registered for that message type and token.
                    Messenger.Default.Send(FrequencyDefaults[SelectIndex].FixedValue, MessengerToken.NotifyUpdateChip);

                    // 重新下发一帧数据，写入Scanboard，开启刷新（保证一帧数据完整性）
                    Messenger.Default.Send(register, MessengerToken.NotifyUpdateChip);
                }
                catch (Exception ex)
                {
                    LogHelper.WriteLog("ChipAbstract--NotifyUpdateCapability：", ex.Message + ex.StackTrace);
                }
                finally
                {
                    // The guard flag is cleared in finally, so an exception, which is logged, does
                    // not leave notifications blocked.
                    _isNotifyingUpdateCapability = false;
                }
            }
        }

        /// <summary>
        /// 更新灰度UI列表，保持同步
        /// </summary>
        public virtual void UpdateGrainSync()
        {
            // Gives every register control whose DataContext implements IChipCurrentGain a
            // reference to the whole Register list, so each can see the other frequencies.
            if (Register == null)
            {
                return;
            }

            int count = Register.Count;
                for (int i = 0; i < count; i++)
                {
                    RegisterModel item = Register[i];
                    if (item.UC_Resister != null && item.UC_Resister.DataContext is IChipCurrentGain iChipCurrentGain)
                    {
                        iChipCurrentGain.ListTransfer = Register;
                    }
                }
        }


        /// <summary>
        /// Uses the cabinet's decode chip type as a name. The first decode chip comes from the
        /// factory; later ones are JSON copies of the last chip, with a fresh factory chip when the
        /// copy fails. Whatever results is initialised with TransferState.Init, and null is
        /// possible.
        /// </summary>
        public virtual IDecodeChipCommon GetDefaultCodeChip()
        {
            var decodeType = ((ModuleDecodeType)Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.CabinetConstructionInfo.ModuleDecodeChipType).ToString();

            IDecodeChipCommon supperInterface;

            if (CodeChipList == null || CodeChipList.Count == 0)
            {
                supperInterface = CodeChipFactoryHelper.GetDecodeChip(decodeType);
            }
            else
            {
                var lastDecodeChip = CodeChipList.Last();
                supperInterface = CodeChipFactoryHelper.GetChipByJson(JsonHelper.ToJson(lastDecodeChip), decodeType);
                if (supperInterface == null)
                {
                    supperInterface = CodeChipFactoryHelper.GetDecodeChip(decodeType);
                }
            }


            if (supperInterface != null)
            {
                supperInterface.InitParam(TransferState.Init);
            }
            return supperInterface;
        }
        
        public virtual void RegNormalUCPropertyUpdate(object[] param)
        {
            
        }

        /// <summary>
        /// Forwards to the helper loaded in InitParam, so it fails if InitParam has not run.
        /// </summary>
        public virtual object UpdateCapability<T1>(params object[] param)
        {
            return updateCapability.UpdateCapability<T1>(param);
        }

        /// <summary>
        /// Returns its argument as object unchanged, and callers cast it back to TSource.
        /// </summary>
        public object GetPackage<TSource>(TSource packageRequest)
        {
            object requestPackage = packageRequest;
            return requestPackage;
        }

        /// <summary>
        /// 更新Scanboard上芯片对应寄存器的数据
        /// </summary>
        /// <returns></returns>
        public virtual List<TSource> GetPackages<TSource>()
        {
            // Returns null unless the selected entry is both ICapabilityBase and ICommunication2.
            // V2 and V2_5 cards use GetPackagesV2, V3 uses GetPackagesV2_1, and any other version
            // lets the entry build its own packages.
            var baseParam = CardParam[SelectIndex] as ICapabilityBase;
            if (baseParam != null)
            {
                if (CardParam[SelectIndex] is ICommunication2 communication)
                {
                    if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2)
                    {
                        return this.GetPackagesV2<TSource>();
                    }
                    else if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V3)
                    {
                        return this.GetPackagesV2_1<TSource>();
                    }
                    else if (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion == FreVerionEnum.V2_5)
                    {
                        return this.GetPackagesV2<TSource>();
                    }
                    else
                    {
                        return communication.GetPackages<TSource>();
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Builds one block per frequency slot, fills each matched slot by applying that entry to
        /// the shared card and snapshotting it, and then restores the selected entry and appends
        /// display and color-gamut packages.
        /// </summary>
        public virtual List<TSource> GetPackagesV2<TSource>()
        {
            OneMutiModePreciseGrayscaleCoef oneMutiModePreciseGrayscaleCoef = null;
            // Coefficients of the mode currently selected on the card. The result is null when the
            // card has no calibration info or no mode of that name.
            oneMutiModePreciseGrayscaleCoef = _receiverCard.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList.Find(item => item.ModeName == _receiverCard.Modes[_receiverCard.SelectChipModelIndex]);
            List<PreciseGrayscaleCoef> preciseGrayscaleCoefList = oneMutiModePreciseGrayscaleCoef?.PreciseGrayscaleCoefsList;
            List<TSource> requestPackages = new List<TSource>();

            byte[] dataPacket;
            uint offset = 0;

            List<T> tempCardParam = CardParam;
            int sleepTime = 0;

            // Starts from the twelve standard frequencies. Their slots are 10240 bytes apart
            // (0x2800) and end at 0x1B800 = 112640.
            Dictionary<float, uint> allFrequencyDic = new Dictionary<float, uint>();
            foreach (int fre in FrequencyAddressOffsetMapping.Keys)
            {
                allFrequencyDic.Add(fre, FrequencyAddressOffsetMapping[fre]);
            }
            
            //新增频率一
            List<AddFrequencyModel> addFrequencyModelsOne = FrequencyDefaults.FindAll(item => !allFrequencyDic.Keys.Contains(item.FixedValue))?.OrderBy(x => x.FixedValue).ToList();
            // Frequencies missing from the table get slots in ascending order from 122880 (= 12 ×
            // 10240) in 10240-byte steps. For example, extra entries 55 and 90 land at 122880 and
            // 133120.
            if (addFrequencyModelsOne?.Count > 0)
            {
                var i = 0;
                foreach (AddFrequencyModel afm in addFrequencyModelsOne)
                {
                    allFrequencyDic.Add(afm.FixedValue, (uint)(122880 + 10240 * i++));
                }
            }

            var dicKeys = allFrequencyDic.Keys.ToList();
            // Always runs 12 + 8 = 20 times. Indexes past the dictionary have frequency 0 and
            // offset 10240 × count + (i − count) × 10240, so with 13 keys, i = 13 gives 133120.
            for (int i = 0; i < FrequencyAddressOffsetMapping.Count + 8; i++)
            {
                float fre = 0;

                dataPacket = new byte[10240];
                if (i < allFrequencyDic.Count)
                {
                    offset = allFrequencyDic[dicKeys[i]];
                    fre = dicKeys[i];
                }
                else
                {
                    offset = 10240 * ((uint)allFrequencyDic.Count) + (uint)(i - allFrequencyDic.Count) * 10240;//2.5准备执行的扩展地址偏移
                }

                // With no entries at all, no block packages are produced, only the trailing ones.
                if (tempCardParam != null && tempCardParam.Count > 0)
                {
                        // A slot is filled only by the entry whose frequency model has this fixed
                        // value. A slot with no such entry is sent as 16 zero bytes.
                        int index = tempCardParam.FindIndex(item => ((ICapabilityBase)item).GetFrequencyModel()?.FixedValue == fre);
                        if (index < 0)
                        {
                            dataPacket = new byte[16];
                        }
                        else
                        {
                            dataPacket = new byte[10240];

                            // Order matters here: the entry's registers and parameters must be on
                            // the shared card, with its frequency applied, before Scanboard02Data
                            // snapshots the card. Otherwise the block would carry another entry's
                            // values.
                            SyncRegisterDataToReceiver(_receiverCard, index);

                            ((ICapabilityBase)tempCardParam[index]).SaveUIParamToReceiverCard();
                            ((ICapabilityBase)tempCardParam[index]).UpdateCapability(fre);

                            var header = ((ICapabilityBase)tempCardParam[index]).HeadToArray(index);
                            byte[] data = NormalSingleton<ReceiverCardOperate>.Instance.Scanboard02Data(_receiverCard, false, false);

                            // In its non-smart form this sets byte 260 of the snapshot to 0 before
                            // it is packed.
                            IReplace02Address(ref data);

                            var regValues = ChipRegValuesToBytes(Register[index].Registers);

                            var frequencyModel = ((ICapabilityBase)tempCardParam[index]).GetFrequencyModel();
                            // The offset is looked up again from the entry's own fixed value,
                            // which is the key that matched it above.
                            offset = allFrequencyDic[frequencyModel.FixedValue];

                            // Block layout: the entry header from byte 0, 512 bytes of the 02
                            // snapshot from byte 16, and 8 register bytes per group from byte
                            // 2048. For example, 32 groups fill bytes 2048 to 2303.
                            Array.Copy(header, 0, dataPacket, 0, header.Length);
                            Array.Copy(data, 0, dataPacket, 16, 512);
                            Array.Copy(regValues, 0, dataPacket, 2048, regValues.Length);
                        }

                        // The same data goes out either as a PackageRequest tagged 0xA9 with the
                        // slot offset, or as a Block addressed at 0x37000000 plus the offset.
                        if (typeof(TSource) == typeof(PackageRequest))
                        {
                            requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA9, DataFour = dataPacket, Offset = (int)offset, SleepTime = sleepTime }));
                        }
                        else
                        {
                            requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(dataPacket, 0x37000000 + offset, sleepTime, 0, 0)));
                        }
                }
            }

            // Leaves the card holding the selected entry again after the loop has cycled through
            // every frequency.
            SyncRegisterDataToReceiver(_receiverCard, SelectIndex);

            ((ICapabilityBase)tempCardParam[SelectIndex]).SaveUIParamToReceiverCard();
            ((ICapabilityBase)tempCardParam[SelectIndex]).UpdateCapability(-1);

            // Color-gamut packages are built from the selected mode's coefficients and appended
            // after the two trailing display packages.
            List<TSource> colorGamutAfterImage = ImageEngineHelper.GetColorGamutPackageList<TSource>(preciseGrayscaleCoefList);

            if (typeof(TSource) == typeof(PackageRequest))
            {
                // The PackageRequest offset 130 equals 0x82, the low bits of the Block address
                // 0x02000082 used in the other branch. The same holds for 0xC1 in the refresh
                // package.
                requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA0, DataFour = new byte[] { 2 }, Offset = 130, Timeout = 2000, AfterTimeout = 50 }));
                requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA3, DataFour = new byte[1], Offset = -1, Timeout = 2000, AfterTimeout = 100 }));
                if (colorGamutAfterImage?.Count > 0)
                {
                    requestPackages.AddRange(colorGamutAfterImage);
                }
            }
            else
            {
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[] { 1 },
                0x02000082, 0, 0, 0)));//挂起高速显示界面
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[1],
                    0x010000C1, 0, 2000, 100)));//刷新模组
                if (colorGamutAfterImage?.Count > 0)
                {
                    requestPackages.AddRange(colorGamutAfterImage);
                }
            }
            return requestPackages;
        }
        
        /// <summary>
        /// 更新Scanboard上芯片对应寄存器的数据
        /// </summary>
        /// <returns></returns>
        public virtual List<TSource> GetPackagesV2_1<TSource>()
        {
            // The V3 layout writes one 2048-byte packet per entry at i × 0x2000, holding the cbb
            // snapshot with the entry header in its first half and the register bytes in its
            // second half.
            OneMutiModePreciseGrayscaleCoef oneMutiModePreciseGrayscaleCoef = null;
            oneMutiModePreciseGrayscaleCoef = _receiverCard.MutiModeCalibrationInfo?.PreciseGrayscaleCoefsList.Find(item => item.ModeName == _receiverCard.Modes[_receiverCard.SelectChipModelIndex]);
            List<PreciseGrayscaleCoef> preciseGrayscaleCoefList = oneMutiModePreciseGrayscaleCoef?.PreciseGrayscaleCoefsList;
            List<TSource> requestPackages = new List<TSource>();

            byte[] dataPacket;
            uint offset = 0;

            List<T> tempCardParam = CardParam;
            int sleepTime = 0;

            // IsSending stays true for the whole per-entry loop and is cleared afterwards.
            CommonConstValue.Instance.IsSending = true;
            for (int i = 0; i < tempCardParam.Count; i++)
            {

                // An entry without a frequency model is skipped, but offsets still come from i, so
                // its slot simply stays unwritten.
                AddFrequencyModel afm = ((ICapabilityBase)tempCardParam[i]).GetFrequencyModel();
                if (afm == null)
                {
                    continue;
                }

                float fre = afm.FixedValue;
                
                // As in GetPackagesV2, the entry must be on the card and its frequency applied
                // before ScanboardCbbData snapshots the card.
                SyncRegisterDataToReceiver(_receiverCard, i);

                ((ICapabilityBase)tempCardParam[i]).SaveUIParamToReceiverCard();
                ((ICapabilityBase)tempCardParam[i]).UpdateCapability(fre);
                
                dataPacket = new byte[2048];//扫描板Ram mapping地址只开放2048
                var header = ((ICapabilityBase)tempCardParam[i]).CbbHeadToArray(fre);
                byte[] data = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard);
                // The base implementation is empty. Chip classes can override it to edit the cbb
                // snapshot before it is packed.
                IReplacecbbAddress(data);
                var regValues = ChipRegValuesToBytes(Register[i].Registers);

                // For example, entry 2 lands at offset 0x4000, which is address 0x37004000 in the
                // Block form.
                offset = (uint)i * 0x2000;

                // Up to 8 header bytes overwrite the start of the cbb snapshot itself. At most
                // 1024 snapshot bytes then fill the first half of the packet, and at most 1024
                // register bytes fill the second half starting at ParamDataLength.
                Array.Copy(header, 0, data, 0, header.Length >= 8 ? 8 : header.Length);
                Array.Copy(data, 0, dataPacket, 0, data.Length >= ParamDataLength ? ParamDataLength : data.Length);
                Array.Copy(regValues, 0, dataPacket, ParamDataLength, regValues.Length >= ParamDataLength ? ParamDataLength : regValues.Length);
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA9, DataFour = dataPacket, Offset = (int)offset, SleepTime = sleepTime }));
                }
                else
                {
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(dataPacket, 0x37000000 + offset, sleepTime, 0, 0)));
                }
                
            }
            CommonConstValue.Instance.IsSending = false;

            List<TSource> colorGamutAfterImage = ImageEngineHelper.GetColorGamutPackageList<TSource>(preciseGrayscaleCoefList);

            if (typeof(TSource) == typeof(PackageRequest))
            {
                // These trailing packages write 5 rather than 2 and, in the Block form, give the
                // refresh package a 5000 timeout.
                requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA0, DataFour = new byte[] { 5 }, Offset = 130 }));
                requestPackages.Add((TSource)GetPackage(new PackageRequest { TagAddr = 0xA3, DataFour = new byte[1], Offset = -1, Timeout = 2000, AfterTimeout = 100 }));
                if (colorGamutAfterImage?.Count > 0)
                {
                    requestPackages.AddRange(colorGamutAfterImage);
                }
            }
            else
            {
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[] { 5 },
                0x02000082, 0, 0, 0)));//挂起高速显示界面
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[1],
                    0x010000C1, 0, 5000, 100)));//刷新模组
                if (colorGamutAfterImage?.Count > 0)
                {
                    requestPackages.AddRange(colorGamutAfterImage);
                }
            }
            return requestPackages;
        }

        /// <summary>
        /// 转换Scanboard上芯片对应寄存器的数据
        /// </summary>
        /// <returns></returns>
        public virtual byte[] ChipRegValuesToBytes(List<global::ChipCommon.Model.Register> chipRegGroupList)
        {
            // Null or empty input gives null. Otherwise each register takes 8 bytes holding R, G,
            // B and V as 16-bit little-endian values, so R = 0x1234 becomes 0x34, 0x12, and only
            // the low 16 bits of each value are kept.
            if (chipRegGroupList == null || chipRegGroupList.Count <= 0)
                return null;

            byte[] ins = new byte[chipRegGroupList.Count * 8];

            for (var i = 0; i < chipRegGroupList.Count; i++)
            {
                ins[8 * i] = (byte)(chipRegGroupList[i].R & 0xFF);
                ins[8 * i + 1] = (byte)((chipRegGroupList[i].R >> 8) & 0xFF);

                ins[8 * i + 2] = (byte)(chipRegGroupList[i].G & 0xFF);
                ins[8 * i + 3] = (byte)((chipRegGroupList[i].G >> 8) & 0xFF);

                ins[8 * i + 4] = (byte)(chipRegGroupList[i].B & 0xFF);
                ins[8 * i + 5] = (byte)((chipRegGroupList[i].B >> 8) & 0xFF);

                ins[8 * i + 6] = (byte)(chipRegGroupList[i].V & 0xFF);
                ins[8 * i + 7] = (byte)((chipRegGroupList[i].V >> 8) & 0xFF);
            }

            return ins;
        }

        /// <summary>
        /// 转换Scanboard上芯片对应寄存器的数据
        /// </summary>
        /// <returns></returns>
        public virtual byte[] ChipRegValuesToBytesCFD304_ND(List<global::ChipCommon.Model.Register> chipRegGroupList)
        {
            // Returns null for null or empty input. Otherwise it needs at least two registers,
            // because items 0 and 1 are read without a check.
            if (chipRegGroupList == null || chipRegGroupList.Count <= 0)
                return null;

            // A fixed 512-byte frame. Any byte not assigned below stays zero.
            byte[] ins = new byte[512];


            ins[0] = 0x55;
            ins[1] = 0xA6;
            ins[2] = 0xF6;
            ins[3] = 0x75;
            ins[4] = 0xFF;
            ins[5] = 0x0F;
            ins[8] = 0x00;
            ins[9] = 0x0F;
            ins[10] = 0x00;
            ins[11] = 0x00;
            ins[12] = 0x00;
            ins[13] = 0x00;

            ins[16] = 0x55;
            ins[17] = 0xA6;
            ins[18] = 0xF6;
            ins[19] = 0x75;
            ins[20] = 0xFF;
            ins[21] = 0x0F;
            ins[24] = 0x00;
            ins[25] = 0x0A;
            ins[26] = 0x00;
            ins[27] = 0x00;
            ins[28] = 0x00;
            ins[29] = 0x00;

            ins[32] = 0x55;
            ins[33] = 0xA6;
            ins[34] = 0xF6;
            ins[35] = 0x75;
            ins[36] = 0xFF;
            ins[37] = 0x0F;
            ins[40] = 0x00;
            ins[41] = 0x0A;
            ins[42] = 0x00;
            ins[43] = 0x00;
            ins[44] = 0x00;
            ins[45] = 0x00;

            ins[48] = 0x55;
            ins[49] = 0xA6;
            ins[50] = 0xF6;
            ins[51] = 0x75;
            ins[52] = 0xFF;
            ins[53] = 0x0F;
            ins[56] = 0x00;
            ins[57] = 0x0A;
            ins[58] = 0x00;
            ins[59] = 0x00;
            ins[60] = 0x00;
            ins[61] = 0x00;

            ins[64] = 0x55;
            ins[65] = 0xA6;
            ins[66] = 0xF6;
            ins[67] = 0x75;
            ins[68] = 0xFF;
            ins[69] = 0x0F;
            ins[72] = 0x00;
            ins[73] = 0x0A;
            ins[74] = 0x00;
            ins[75] = 0x00;
            ins[76] = 0x00;
            ins[77] = 0x00;

            ins[80] = 0x55;
            ins[81] = 0xA6;
            ins[82] = 0xF6;
            ins[83] = 0x75;
            ins[84] = 0xFF;
            ins[85] = 0x0F;
            ins[88] = 0x00;
            ins[89] = 0x0A;
            ins[90] = 0x00;
            ins[91] = 0x00;
            ins[92] = 0x00;
            ins[93] = 0x00;

            ins[96] = 0x55;
            ins[97] = 0xA6;
            ins[98] = 0xF6;
            ins[99] = 0x75;
            ins[100] = 0xFF;
            ins[101] = 0x0F;
            ins[104] = 0x00;
            ins[105] = 0x0A;
            ins[106] = 0x00;
            ins[107] = 0x00;
            ins[108] = 0x00;
            ins[109] = 0x00;

            ins[112] = 0x55;
            ins[113] = 0xA6;
            ins[114] = 0xF6;
            ins[115] = 0x75;
            ins[116] = 0xFF;
            ins[117] = 0x0F;
            ins[120] = 0x00;
            ins[121] = 0x0A;
            ins[122] = 0x00;
            ins[123] = 0x00;
            ins[124] = 0x00;
            ins[125] = 0x00;

            ins[128] = 0x55;
            ins[129] = 0xA6;
            ins[130] = 0xF6;
            ins[131] = 0x75;
            ins[132] = 0xFF;
            ins[133] = 0x0F;
            ins[136] = 0x00;
            ins[137] = 0x0A;
            ins[138] = 0x00;
            ins[139] = 0x00;
            ins[140] = 0x00;
            ins[141] = 0x00;

            ins[144] = 0x55;
            ins[145] = 0xA6;
            ins[146] = 0xF6;
            ins[147] = 0x75;
            ins[148] = 0xFF;
            ins[149] = 0x0F;
            ins[152] = 0x00;
            ins[153] = 0x06;
            // Register 0 is written as 16-bit little-endian values in the order R, G, V, B. V
            // comes before B here, unlike ChipRegValuesToBytes.
            ins[154] = (byte)(chipRegGroupList[0].R & 0xFF);
            ins[155] = (byte)((chipRegGroupList[0].R >> 8) & 0xFF);
            ins[156] = (byte)(chipRegGroupList[0].G & 0xFF);
            ins[157] = (byte)((chipRegGroupList[0].G >> 8) & 0xFF);
            ins[158] = (byte)(chipRegGroupList[0].V & 0xFF);
            ins[159] = (byte)((chipRegGroupList[0].V >> 8) & 0xFF);
            ins[160] = (byte)(chipRegGroupList[0].B & 0xFF);
            ins[161] = (byte)((chipRegGroupList[0].B >> 8) & 0xFF);
            ins[162] = 0x00;
            ins[163] = 0x00;
            ins[164] = 0x00;
            ins[165] = 0x00;

            ins[168] = 0x55;
            ins[169] = 0xA6;
            ins[170] = 0xF6;
            ins[171] = 0x75;
            ins[172] = 0xFF;
            ins[173] = 0x0F;
            ins[176] = 0x00;
            ins[177] = 0x1C;
            // Only the low bytes of register 1 are used, in the order G, R, a zero byte, then B.
            ins[178] = (byte)(chipRegGroupList[1].G & 0xFF);
            ins[179] = (byte)(chipRegGroupList[1].R & 0xFF);
            ins[180] = 0x00;
            ins[181] = (byte)(chipRegGroupList[1].B & 0xFF);
            ins[184] = 0x00;
            ins[185] = 0x00;
            ins[186] = 0x00;
            ins[187] = 0x00;
            ins[188] = 0x55;
            ins[189] = 0xA6;
            ins[192] = 0xF6;
            ins[193] = 0x75;
            ins[194] = 0xFF;
            ins[195] = 0x0F;
            ins[196] = 0x00;
            ins[197] = 0x08;
            ins[200] = 0x00;
            ins[201] = 0x00;
            ins[202] = 0x00;
            ins[203] = 0x00;
            ins[204] = 0x55;
            ins[205] = 0xA6;
            ins[208] = 0xF6;
            ins[209] = 0x75;
            ins[210] = 0xFF;
            ins[211] = 0x0F;
            ins[212] = 0x01;
            ins[213] = 0x08;
            ins[216] = 0x00;
            ins[217] = 0x00;
            ins[218] = 0x00;
            ins[219] = 0x00;
            ins[220] = 0x55;
            ins[221] = 0xA6;
            ins[224] = 0xF6;
            ins[225] = 0x75;
            ins[226] = 0xFF;
            ins[227] = 0x0F;
            ins[228] = 0x02;
            ins[229] = 0x08;
            ins[232] = 0x00;
            ins[233] = 0x00;
            ins[234] = 0x00;
            ins[235] = 0x00;
            ins[236] = 0x55;
            ins[237] = 0xA6;
            ins[240] = 0xF6;
            ins[241] = 0x75;
            ins[242] = 0xFF;
            ins[243] = 0x0F;
            ins[244] = 0x03;
            ins[245] = 0x08;

            return ins;
        }

        /// <summary>
        /// 新增频率
        /// </summary>
        /// <param name="addFrequencyModel"></param>
        public virtual void CopyItem(AddFrequencyModel addFrequencyModel)
        {
            // Appends to every list but leaves SelectIndex unchanged, so the code below works
            // against the source entry. Unlike AddItem, no CalculateParm call is made and the new
            // entry is not initialised.
            FrequencyDefaults.Add(addFrequencyModel);
            Register.Add(GetDefaultRegister());
            CodeRegister.Add(new List<global::ChipCommon.Model.CodeRegister>() { new global::ChipCommon.Model.CodeRegister { Index = 1, RegisterValue = 0x9F9B }, new global::ChipCommon.Model.CodeRegister { Index = 2, RegisterValue = 0x8201 } });
            // An empty CardParam gets a fresh new T() rather than a copy.
            if (CardParam?.Count <= 0)
            {
                CardParam.Add(new T());
            }
            else
            {
                object valueByJson = ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType());
                // A failed JSON copy of the selected entry falls back to a fresh T.
                if(valueByJson != null)
                {
                    CardParam.Add((T)valueByJson);
                }
                else
                {
                    CardParam.Add(new T());
                }
                // EditItem acts on CardParam[SelectIndex], which is still the source entry here,
                // not the copy just appended.
                EditItem(addFrequencyModel);

                List<PreciseGrayscaleCoef> PreciseGrayScalecoefsList = ((FrequencyMVVM)MainWindow.DataContext).GrayscaleCoefList;
                // The selected frequency's grayscale coefficient is cloned, retagged with the new
                // frequency's type, range and fixed value, and appended. The new frequency is then
                // marked Isimport.
                if (PreciseGrayScalecoefsList?.Count > 0 && SelectIndex >= 0)
                {
                    PreciseGrayscaleCoef preciseGrayscaleCoef = PreciseGrayScalecoefsList.Find(
                    item => (item.FrequencyType == FrequencyDefaults[SelectIndex].FrequencyType && FrequencyDefaults[SelectIndex].FrequencyType == FrequencyTypeEnum.Range &&
                    item.RangeValueMax == FrequencyDefaults[SelectIndex].RangeValueMax && item.RangeValueMin == FrequencyDefaults[SelectIndex].RangeValueMin) ||
                    (item.FrequencyType == FrequencyDefaults[SelectIndex].FrequencyType && FrequencyDefaults[SelectIndex].FrequencyType == FrequencyTypeEnum.Fixed &&
                    item.FixedValue == FrequencyDefaults[SelectIndex].FixedValue));

                    if (preciseGrayscaleCoef != null)
                    {
                        PreciseGrayscaleCoef newPreciseGrayscaleCoef = preciseGrayscaleCoef.Clone();
                        newPreciseGrayscaleCoef.FrequencyType = addFrequencyModel.FrequencyType;
                        newPreciseGrayscaleCoef.RangeValueMin = addFrequencyModel.RangeValueMin;
                        newPreciseGrayscaleCoef.RangeValueMax = addFrequencyModel.RangeValueMax;
                        newPreciseGrayscaleCoef.FixedValue = addFrequencyModel.FixedValue;
                        ((FrequencyMVVM)MainWindow.DataContext).GrayscaleCoefList.Add(newPreciseGrayscaleCoef);
                        FrequencyDefaults[FrequencyDefaults.Count - 1].Isimport = true;
                    }
                }
            }
            
            // The decode chip and data-group extension are appended whatever the card's frequency
            // version, and BPDataGroupExtendV3 is left alone, unlike AddItem.
            var codeChip = GetDefaultCodeChip();
            if (codeChip != null)
            {
                CodeChipList.Add(codeChip);
            }


            var chipExtend = GetDefaultBPExtend();
            if (BPDataGroupExtend != null)
            {
                BPDataGroupExtend.Add(chipExtend);
            }
        }

        /// <summary>
        /// 在指定位置新增频率item
        /// </summary>
        /// <param name="insertIndex"></param>
        /// <param name="addFrequencyModel"></param>
        public virtual void CopyItem(int insertIndex, AddFrequencyModel addFrequencyModel)
        {
            // Register is inserted first, while GetDefaultRegister still sees the old
            // Register[SelectIndex] as the source to copy.
            Register.Insert(insertIndex, GetDefaultRegister());
            CodeRegister.Insert(insertIndex, new List<global::ChipCommon.Model.CodeRegister>() { new global::ChipCommon.Model.CodeRegister { Index = 1, RegisterValue = 0x9F9B }, new global::ChipCommon.Model.CodeRegister { Index = 2, RegisterValue = 0x8201 } });
            FrequencyDefaults.Insert(insertIndex, addFrequencyModel);
            // When CardParam is empty, the new T is appended rather than inserted, and entry 0
            // becomes selected.
            if (CardParam?.Count <= 0)
            {
                CardParam.Add(new T());
                SelectIndex = 0;
            }
            else
            {
                // The copy is taken before CardParam is shifted, so CardParam[SelectIndex] is
                // still the source entry.
                object valueByJson = ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CardParam[SelectIndex]), CardParam[SelectIndex].GetType());
                if (valueByJson != null)
                {
                    CardParam.Insert(insertIndex, (T)valueByJson);
                }
                else
                {
                    CardParam.Insert(insertIndex, new T());
                }

                // FrequencyDefaults has already been shifted, so a source at or after insertIndex
                // has moved up by one. For example, SelectIndex 2 with insertIndex 1 reads index
                // 3.
                AddFrequencyModel sourceFrequency = FrequencyDefaults[SelectIndex >= insertIndex ? SelectIndex + 1 : SelectIndex];
                // Once the inserted entry is selected, EditItem applies the new fixed value to the
                // copy rather than the source.
                SelectIndex = insertIndex;
                EditItem(addFrequencyModel);

                List<PreciseGrayscaleCoef> PreciseGrayScalecoefsList = ((FrequencyMVVM)MainWindow.DataContext).GrayscaleCoefList;
                if (PreciseGrayScalecoefsList?.Count > 0 && SelectIndex >= 0)
                {
                    // The search uses the source frequency's values, taken before SelectIndex
                    // moved to the inserted entry. A clone of any coefficient
                    // found is inserted at insertIndex in GrayscaleCoefList.
                    PreciseGrayscaleCoef preciseGrayscaleCoef = PreciseGrayScalecoefsList.Find(
                    item => (item.FrequencyType == sourceFrequency.FrequencyType && sourceFrequency.FrequencyType == FrequencyTypeEnum.Range &&
                    item.RangeValueMax == sourceFrequency.RangeValueMax && item.RangeValueMin == sourceFrequency.RangeValueMin) ||
                    (item.FrequencyType == sourceFrequency.FrequencyType && sourceFrequency.FrequencyType == FrequencyTypeEnum.Fixed &&
                    item.FixedValue == sourceFrequency.FixedValue));

                    if (preciseGrayscaleCoef != null)
                    {
                        PreciseGrayscaleCoef newPreciseGrayscaleCoef = preciseGrayscaleCoef.Clone();
                        newPreciseGrayscaleCoef.FrequencyType = addFrequencyModel.FrequencyType;
                        newPreciseGrayscaleCoef.RangeValueMin = addFrequencyModel.RangeValueMin;
                        newPreciseGrayscaleCoef.RangeValueMax = addFrequencyModel.RangeValueMax;
                        newPreciseGrayscaleCoef.FixedValue = addFrequencyModel.FixedValue;
                        ((FrequencyMVVM)MainWindow.DataContext).GrayscaleCoefList.Insert(insertIndex, newPreciseGrayscaleCoef);
                        FrequencyDefaults[insertIndex].Isimport = true;
                    }
                }
            }
            
            // As in the appending overload, both lists get an item whatever the card's frequency
            // version.
            var codeChip = GetDefaultCodeChip();
            if (codeChip != null)
            {
                CodeChipList.Insert(insertIndex, codeChip);
            }

            var chipExtend = GetDefaultBPExtend();
            if (BPDataGroupExtend != null)
            {
                BPDataGroupExtend.Insert(insertIndex, chipExtend);
            }
        }

        /// <summary>
        /// 模组打开操作重置
        /// </summary>
        public virtual void ResetChipRegister()
        {
            // The chip script's "getBaseProp" result supplies RegGroupCnt. A null result leaves
            // everything unchanged.
            var resultBaseProp =
                NormalSingleton<ChipManager>.Instance.CallToJs(
                    (ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType, "getBaseProp", null);
            if (resultBaseProp == null)
            {
                return;
            }

            // A reference card for the same driver chip provides the default values for any padded
            // register groups.
            ReceiverCard backupReceiverCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType));

            if (backupReceiverCard == null)
            {
                return;
            }


            JObject resultObj = JsonConvert.DeserializeObject(resultBaseProp.ToString()) as JObject;


            int regGroup = int.Parse(resultObj["RegGroupCnt"].ToString());

            // Nothing is padded unless the reference card holds exactly RegGroupCnt groups.
            if (backupReceiverCard.ConstData.ChipRegisterGroups.Length != regGroup)
            {
                return;
            }

            // Register lists shorter than the group count are extended with reference values,
            // marked IsScan02Reg and hidden from the UI; V is left at its default. Lists that are
            // already long enough are not trimmed. For example, 10 registers and 16 groups add
            // registers 11 to 16 from reference groups 10 to 15.
            if (Register != null && Register.Count > 0)
            {
                for (var i = 0; i < Register.Count; i++)
                {
                    List<global::ChipCommon.Model.Register> registers = Register[i].Registers;
                    if (registers != null && registers.Count < regGroup)
                    {
                        for (int j = registers.Count; j < regGroup; j++)
                        {
                            registers.Add(new global::ChipCommon.Model.Register()
                            {
                                R = backupReceiverCard.ConstData.ChipRegisterGroups[j].Red,
                                G = backupReceiverCard.ConstData.ChipRegisterGroups[j].Green,
                                B = backupReceiverCard.ConstData.ChipRegisterGroups[j].Blue,
                                Index = j + 1,
                                IndexMsg = (j + 1).ToString(),
                                IsScan02Reg = true,
                                IsShowInUI = false
                            });
                        }
                    }

                }
            }

            // The card's own group array is padded the same way with VRed 0 and replaced by a new
            // array. It is never shortened.
            if (_receiverCard != null && _receiverCard.ConstData.ChipRegisterGroups.Length < regGroup)
            {
                List<RegValueGroup> tempChipRegValueGroup = _receiverCard.ConstData.ChipRegisterGroups.ToList();
                for (var i = tempChipRegValueGroup.Count; i < regGroup; i++)
                {
                    tempChipRegValueGroup.Add(new RegValueGroup()
                    {
                        Red = backupReceiverCard.ConstData.ChipRegisterGroups[i].Red,
                        Green = backupReceiverCard.ConstData.ChipRegisterGroups[i].Green,
                        Blue = backupReceiverCard.ConstData.ChipRegisterGroups[i].Blue,
                        VRed = 0
                    });
                }
                _receiverCard.ConstData.ChipRegisterGroups = tempChipRegValueGroup.ToArray();
            }
        }

        /// <summary>
        /// 智能校正，刷新校正参数界面
        /// </summary>
        /// <param name="curStep"></param>
        /// <returns></returns>
        public virtual AutoSetStepType GetNextStep(AutoSetStepType curStep, bool IsChannel = false)
        {
            // Chip properties come from the smart-setting step parameters' chip type, not from the
            // card.
            var chipBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp(SmartSettingConstValue.Instance.NextStepParamInstance.ChipType);

            AutoSetStepType nextStep = AutoSetStepType.Unknown;

            // Example for a PWM chip without channel color and IsChannel false: GetModName, then
            // BeforeScanSetting, AfterGroupSelect, AfterDataDistributing, CorrectAttention and
            // CorrectSplash. Non-PWM chips go through AfterScanSetting first, chips with channel
            // color add SetChannelColor, and IsChannel skips BeforeScanSetting. CorrectSplash and
            // any unlisted step return Unknown.
            switch (curStep)
            {
                case AutoSetStepType.GetModName:
                    if (!chipBaseProp.IsPWMChip)
                    {
                        nextStep = AutoSetStepType.GetModStateAfterScanSetting;
                    }
                    else if (chipBaseProp.SupportChannelColor)
                    {
                        nextStep = AutoSetStepType.SetChannelColor;
                    }
                    else if (IsChannel)
                    {
                        nextStep = AutoSetStepType.GetModStateAfterGroupSelect;
                    }
                    else
                    {
                        nextStep = AutoSetStepType.GetModStateBeforeScanSetting;
                    }
                    break;
                case AutoSetStepType.GetModStateAfterScanSetting:
                    nextStep = AutoSetStepType.GetModStateBeforeScanSetting;
                    if (chipBaseProp.SupportChannelColor)
                    {
                        nextStep = AutoSetStepType.SetChannelColor;
                    }
                    else if (IsChannel)
                    {
                        nextStep = AutoSetStepType.GetModStateAfterGroupSelect;
                    }
                    break;
                case AutoSetStepType.SetChannelColor:
                    nextStep = AutoSetStepType.GetModStateBeforeScanSetting;
                    if (IsChannel)
                    {
                        nextStep = AutoSetStepType.GetModStateAfterGroupSelect;
                    }
                    break;
                case AutoSetStepType.GetModStateBeforeScanSetting:
                    nextStep = AutoSetStepType.GetModStateAfterGroupSelect;
                    break;
                case AutoSetStepType.GetModStateAfterGroupSelect:
                    nextStep = AutoSetStepType.GetModStateAfterDataDistributing;
                    break;
                case AutoSetStepType.GetModStateAfterDataDistributing:
                    nextStep = AutoSetStepType.GetModStateCorrectAttention;
                    break;
                case AutoSetStepType.GetModStateCorrectAttention:
                    nextStep = AutoSetStepType.GetModStateCorrectSplash;
                    break;
            }

            return nextStep;
        }

        /// <summary>
        /// Reverses GetNextStep for the same chip flags. GetModName and any unlisted step return
        /// Unknown.
        /// </summary>
        public virtual AutoSetStepType GetLastStep(AutoSetStepType curStep, bool IsChannel = false)
        {
            var chipBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp(SmartSettingConstValue.Instance.NextStepParamInstance.ChipType);

            AutoSetStepType lastStep = AutoSetStepType.Unknown;

            switch (curStep)
            {

                case AutoSetStepType.GetModStateAfterScanSetting:
                    lastStep = AutoSetStepType.GetModName;
                    break;
                case AutoSetStepType.SetChannelColor:
                    lastStep = AutoSetStepType.GetModStateAfterScanSetting;
                    if (chipBaseProp.IsPWMChip)
                    {
                        lastStep = AutoSetStepType.GetModName;
                    }
                    break;
                case AutoSetStepType.GetModStateBeforeScanSetting:
                    if (chipBaseProp.SupportChannelColor)
                    {
                        lastStep = AutoSetStepType.SetChannelColor;
                    }
                    else if (!chipBaseProp.IsPWMChip)
                    {
                        lastStep = AutoSetStepType.GetModStateAfterScanSetting;
                    }
                    else
                    {
                        lastStep = AutoSetStepType.GetModName;
                    }
                    break;
                // With IsChannel, BeforeScanSetting was skipped on the way forward, so the step
                // back goes to SetChannelColor, AfterScanSetting or GetModName, whichever
                // GetNextStep would have come from.
                case AutoSetStepType.GetModStateAfterGroupSelect:
                    if (IsChannel)
                    {
                        if (chipBaseProp.SupportChannelColor)
                        {
                            lastStep = AutoSetStepType.SetChannelColor;
                        }
                        else if (!chipBaseProp.IsPWMChip)
                        {
                            lastStep = AutoSetStepType.GetModStateAfterScanSetting;
                        }
                        else
                        {
                            lastStep = AutoSetStepType.GetModName;
                        }
                    }
                    else
                    {
                        lastStep = AutoSetStepType.GetModStateBeforeScanSetting;
                    }
                    break;
                case AutoSetStepType.GetModStateAfterDataDistributing:
                    lastStep = AutoSetStepType.GetModStateAfterGroupSelect;
                    break;
                case AutoSetStepType.GetModStateCorrectAttention:
                    lastStep = AutoSetStepType.GetModStateAfterDataDistributing;
                    break;
                case AutoSetStepType.GetModStateCorrectSplash:
                    lastStep = AutoSetStepType.GetModStateCorrectAttention;
                    break;
            }
            return lastStep;
        }

        /// <summary>
        /// Writes R, G and B of one group on the shared card and leaves VRed untouched. The index
        /// must lie inside the group array.
        /// </summary>
        public void SetChipRegister(ushort R, ushort G, ushort B, Byte index)
        {
            Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[index].Red = R;
            Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[index].Green = G;
            Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.ConstData.ChipRegisterGroups[index].Blue = B;
        }

        /// <summary>
        /// Empty hook. SyncChannelColorSettingToExtendUI only forwards to it, so a chip class
        /// overrides this to send channel-color data.
        /// </summary>
        public virtual void GetChannelColorSettingDataPackage(byte value)
        {
            return;
        }


        public virtual void SyncChannelColorSettingToExtendUI(byte value)
        {
            GetChannelColorSettingDataPackage(value);
        }

        /// <summary>
        /// Builds a one-module cabinet on the shared card from the smart-setting step parameters,
        /// using a reference card for the chip's capability parameters and register defaults. Any
        /// exception is logged and reported as false.
        /// </summary>
        public virtual bool FilledModuleInfoToScanBoardProperty()
        {
            try
            {
                AutoSetStepParam param = SmartSettingConstValue.Instance.NextStepParamInstance;

                ReceiverCard tempCard = FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse((int)param.ChipType));

                _chipBaseProp = NormalSingleton<ChipManager>.Instance.GetChipBaseProp((ModuleChipType)(int)SmartSettingConstValue.Instance.NextStepParamInstance.ChipType);

                // When there is no shared card yet, the reference card becomes the shared card.
                if (CommonConstValue.Instance.ReceiverCardInstance == null)
                {
                    CommonConstValue.Instance.ReceiverCardInstance = tempCard;
                }

                _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;

                // Starts from the card's existing first module when one exists, and from an empty
                // module otherwise.
                LEDModuleObject tempLEDModuleObject = new LEDModuleObject();
                if (_receiverCard != null)
                {
                    if (_receiverCard.ConstData.CabinetConstructionInfo != null && _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0)
                    {
                        ModuleInCabinetObject temp =
                            Nova.DMLayer.Object.CabinetConstruction.CabinetConstructionInfo.ModuleInfoToModuleInCabinetObject(_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0]);

                        if (temp != null)
                        {
                            tempLEDModuleObject = temp.Module;
                        }
                    }
                }

                if (tempLEDModuleObject.DataGroup <= 0)
                {
                    tempLEDModuleObject.DataGroup = (byte)DataGroupDefaultValue.CHIP;
                }

                // The chip's PWM flag is written back into the step parameters for later steps.
                param.IsPWMChip = _chipBaseProp.IsPWMChip;

                tempLEDModuleObject.DriverChipType = param.ChipType;
                tempLEDModuleObject.DriverTypePro = param.DriverTypePro;
                tempLEDModuleObject.DecType = param.DecodeType;
                tempLEDModuleObject.DecodeTypePro = param.DecodeTypePro;
                tempLEDModuleObject.PixelCols = param.PixColsInMod;
                tempLEDModuleObject.PixelRows = param.PixRowsInMod;
                tempLEDModuleObject.ScreenDriverType = param.ScrDriveType;
                tempLEDModuleObject.SerialColorNum = param.SerialColorNum;
                tempLEDModuleObject.SerialDotsNumPerColor = param.SerialDotsNumPerColor;
                // The scan type is the chip's maximum scan count, not the parameter's own scan
                // type, and param.ScanType is overwritten with the same value below.
                tempLEDModuleObject.ScanType = (ModuleScanType)_chipBaseProp.MaxScanCnt;
                tempLEDModuleObject.ChipNumber = (byte)param.ChipNumPerColor;
                tempLEDModuleObject.Tbs5312ScanNum = (byte)param.Tbs5312ScanNum;

                tempLEDModuleObject.DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[tempLEDModuleObject.DataGroup];

                param.ScanType = (ModuleScanType)_chipBaseProp.MaxScanCnt;

                tempLEDModuleObject.DataGroupSequence = new byte[MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];
                tempLEDModuleObject.RowsCtrlByDataGroup = new byte[MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];
                tempLEDModuleObject.StartPositionOfDataGroup = new byte[MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE];

                int count = 0;
                if (_receiverCard != null)
                {
                    // Copies at most MAX_DATAGROPU_REGULAR_MODULE entries, bounded by the first
                    // module's DataGroupSequence length. The row-control and start-position arrays
                    // are read with the same indexes, so they must be at least that long.
                    count = Math.Min(MaximumValueConstants.MAX_DATAGROPU_REGULAR_MODULE, _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence.Length);
                    for (int i = 0; i < count; i++)
                    {
                        tempLEDModuleObject.DataGroupSequence[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DataGroupSequence[i];
                        tempLEDModuleObject.RowsCtrlByDataGroup[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].RowsCtrlByDataGroup[i];
                        tempLEDModuleObject.StartPositionOfDataGroup[i] = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].StartPositionOfDataGroup[i];

                        if (i < tempLEDModuleObject.DataGroupDriverChipNumPairArray.Length)
                        {
                            tempLEDModuleObject.DataGroupDriverChipNumPairArray[i] = new DataGroupDriverChipNumPair
                            {
                                DataGroup = i,
                                DriverChipNum = param.ChipNumPerColor
                            };
                        }
                    }

                    // One identity-mapped point for each data group, scan row and table position,
                    // with Y = scan + group × ScanType. For example, ScanType 32, group 1 and scan
                    // 3 give Y = 35.
                    List<IrregularModulePointInfo> irregularModulePointInfoListPicker = new List<IrregularModulePointInfo>();

                    for (int i = 0; i < tempLEDModuleObject.DataGroup; i++)
                    {
                        for (int j = 0; j < (int)tempLEDModuleObject.ScanType; j++)
                        {
                            for (int k = 0; k < tempLEDModuleObject.TotalPointInTable; k++)
                            {
                                var tempP = new IrregularModulePointInfo
                                {
                                    DataGroup = i,
                                    ScanNo = j,
                                    Position = k,
                                    OriginalX = k,
                                    OriginalY = j + i * (int)tempLEDModuleObject.ScanType,
                                    X = k,
                                    Y = j + i * (int)tempLEDModuleObject.ScanType
                                };
                                irregularModulePointInfoListPicker.Add(tempP);
                            }
                        }
                    }

                    tempLEDModuleObject.IrregularPointInfoArray = irregularModulePointInfoListPicker.ToArray();

                    // Two bytes per point: the point index cast to byte, then 0. Indexes above 255
                    // wrap, so point 300 is stored as 44.
                    tempLEDModuleObject.PointTableData = new byte[tempLEDModuleObject.TotalPointInTable * 2];
                    for (int i = 0; i < tempLEDModuleObject.TotalPointInTable; i++)
                    {
                        tempLEDModuleObject.PointTableData[2 * i] = (byte)i;
                        tempLEDModuleObject.PointTableData[2 * i + 1] = 0;
                    }

                    _receiverCard.ConstData.CapabilityParam.LightGroupNum = param.ModuleGroup;

                    // The cabinet is replaced by a new one that holds only this module at position
                    // (0, 0). The out argument writes into a static field of
                    // DataGroupExtendHelper.
                    _receiverCard.ConstData.CabinetConstructionInfo = new CabinetConstructionInfo();


                    _receiverCard.ConstData.CabinetConstructionInfo.AddModule(tempLEDModuleObject, 0, 0,
                        out DataGroupExtendHelper.lastDataGroupExtend1, -1);

                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].SerialRGBCode = new byte[4] {0,1,2,3};
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].RgbCode = new byte[4] { 0, 1, 2, 3 };

                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].Tbs5312ScanNum = (byte)param.Tbs5312ScanNum;

                    // Data groups map one-to-one between the cabinet and the module.
                    for (int i = 0; i < _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ModuleGroupInfoArr.Length; i++)
                    {
                        _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ModuleGroupInfoArr[i].DataGroupInCabinet = i;
                        _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ModuleGroupInfoArr[i].DataGroupInModule = i;
                    }

                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType =
                        (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DecodeChipType;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverChipType =
                        _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverTypePro =
                        _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleOePolarity =
                        (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].OePolarity;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType =
                        (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleScreenDriverType =
                        (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScreenDriverType;
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleDriverTypePro =
                        _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverTypePro;


                    // Capability parameters and register groups are taken from the reference card,
                    // and AddrExtend is then set to 0 on the result.
                    _receiverCard.ConstData.CapabilityParam = tempCard.ConstData.CapabilityParam;
                    _receiverCard.ConstData.ChipRegisterGroups = tempCard.ConstData.ChipRegisterGroups;
                    _receiverCard.ConstData.CapabilityParam.AddrExtend = 0;

                    _receiverCard.ConstData.CabinetConstructionInfo.RealDataGroupCount = _receiverCard.VarData.PhysicalDataGroupCount;

                    // Brightness is set to full: 4095 with 100% overall and for each of R, G and
                    // B.
                    _receiverCard.VarData.DisplayParam.BrightPercent = 100;
                    _receiverCard.VarData.DisplayParam.Brightness = 4095;
                    _receiverCard.ConstData.CapabilityParam.BlankOptPreSet = 80;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.RBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.RBrightpercent = 100;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.GBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.GBrightpercent = 100;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.BBrightness = 4095;
                    _receiverCard.VarData.DisplayParam.RGBBrightness.BBrightpercent = 100;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = nameof(ChipAbstract<T>),
                    Content = "FilledModuleInfoToScanBoardProperty Exception =" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });

                return false;
            }
        }

        public virtual bool GetAutoStepOEShowHeigh(out int height)
        {
            height = 256;
            return true;
        }

        /// <summary>
        /// The height is 64 until InitParam or FilledModuleInfoToScanBoardProperty has loaded the
        /// chip properties, and the chip's maximum scan count afterwards.
        /// </summary>
        public virtual bool GetAutoStepRGBShowHeight(out int height)
        {
            height = 64;
            if (_chipBaseProp != null)
            {
                height = _chipBaseProp.MaxScanCnt;
            }

            return true;
        }

        public virtual bool GetAutoStepDataGroupShowHeight(out int height)
        {
            height = 64;
            if (_chipBaseProp != null)
            {
                height = _chipBaseProp.MaxScanCnt;
            }
            return true;
        }

        public virtual bool GetAutoStepScanTypeShowHeight(out int height)
        {
            height = 1;
            return true;
        }

        /// <summary>
        /// False when either the chip properties or the parameters are missing. Otherwise true when
        /// the scan type's numeric value does not exceed the chip's maximum scan count; for
        /// example, 32 against a maximum of 64 passes.
        /// </summary>
        public virtual bool IsSupportScanType(AutoSetStepParam param)
        {
            if (_chipBaseProp != null && param != null)
            {
                var tempMaxNum = _chipBaseProp.MaxScanCnt;
                if ((int)param.ScanType <= tempMaxNum)
                {
                    return true;
                }

                return false;
            }
            else
            {
                return false;
            }
        }
        
        public virtual bool UpdateScanBoardParamAfterScanSetting(AutoSetStepParam param)
        {
            if (param == null || _receiverCard == null)
            {
                return false;
            }


            _receiverCard.VarData.Width = (uint)param.PixColsInMod;
            _receiverCard.VarData.Height = 256;

            // 芯片类验证256行
            _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel = 256;

            // Without chip properties, 16 channels per chip are assumed. The point table then has
            // ChipNumPerColor × channels points, for example 4 × 16 = 64.
            int chipGroup = _chipBaseProp != null ? _chipBaseProp.ChannelCnt : 16;

            int tempPointTable = param.ChipNumPerColor * chipGroup;

            for (var i = 0; i < _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length; i++)
            {
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].TotalPointInTable = tempPointTable;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].ScanType = param.ScanType;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType = (int)param.ScanType;

                // Each 8-bit code unpacks into four 2-bit fields, low bits first, so 0xE4 gives
                // [0, 1, 2, 3].
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].RgbCode = new[]
                {
                    (byte) (param.ConcurrentRGBCode & 0x03), (byte) ((param.ConcurrentRGBCode >> 2) & 0x03),
                    (byte) ((param.ConcurrentRGBCode >> 4) & 0x03), (byte) ((param.ConcurrentRGBCode >> 6) & 0x03)
                };
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].SerialRGBCode = new[]
                {
                    (byte) (param.SerialRGBCode & 0x03), (byte) ((param.SerialRGBCode >> 2) & 0x03),
                    (byte) ((param.SerialRGBCode >> 4) & 0x03), (byte) ((param.SerialRGBCode >> 6) & 0x03)
                };
                if (_chipBaseProp != null)
                {
                    //PWM芯片的极性为0
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].OePolarity = _chipBaseProp.IsPWMChip? ModuleOEPolarityType.Positive : param.OEPolarityType;
                }
                

                var temp = _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i];
                for (var j = 0; j < temp.DataGroupDriverChipNumPairArray.Length; j++)
                {
                    temp.DataGroupDriverChipNumPairArray[j].DriverChipNum = param.ChipNumPerColor;
                }
            }


            _receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType = (int)param.ScanType;

            _receiverCard.ConstData.CapabilityParam.PointCountPerDriver = (uint)tempPointTable;

            _receiverCard.ConstData.CapabilityParam.LightGroupNum = param.ModuleGroup;

            // Parallel drive shifts one unit per point. Other drive types multiply by the serial
            // color count, for example 64 × 3 = 192.
            if (param.ScrDriveType == ModuleScreenDriverType.CommonParallelDrive)
            {
                _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)(param.ChipNumPerColor * chipGroup);
            }
            else
            {
                _receiverCard.ConstData.CapabilityParam.ShiftUnitCount = (uint)(param.ChipNumPerColor * chipGroup * param.SerialColorNum);
            }

            _receiverCard.ConstData.CapabilityParam.AddrExtend = 0x05;

            if (_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos != null &&
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0)
            {
                List<Nova.DMLayer.Object.CabinetConstruction.ModuleInfo> moduleInfos =
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.ToList();
                int realDataGroup = NormalSingleton<RunLineDataCalculateOperate>.Instance.GetRealDataGroupCount(moduleInfos);
                int pDataGroup = NormalSingleton<RunLineDataCalculateOperate>.Instance.GetPhysicalDataGroupCount(moduleInfos);
                _receiverCard.ConstData.CabinetConstructionInfo.PhysicalDataGroupCount = pDataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.RealDataGroupCount = realDataGroup;
            }
            return true;
        }

        /// <summary>
        /// Every module gets the parameters' data direction, group count and group arrays. The
        /// arrays are shared by reference with the parameters, not copied. DataGroupSequence must
        /// have at least DataGroup entries, because each chip-count pair reads its group from it.
        /// </summary>
        public virtual bool UpdateScanBoardParamAfterDataGroupSetting(AutoSetStepParam param)
        {
            if (param == null || _receiverCard == null)
            {
                return false;
            }

            for (var i = 0; i < _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos.Length; i++)
            {
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataDirectionType = param.DataDirectionType;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupCount = param.DataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupSequence = param.DataGroupSequence;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].RowsCtrlByDataGroup = param.RowsCtrlByDataGroup;
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].StartPositionOfDataGroup = param.StartPositionOfDataGroup;

                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupDriverChipNumPairArray = new DataGroupDriverChipNumPair[param.DataGroup];

                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].ModuleGroupInfoArr = new ModuleGroupInfo[param.DataGroup];
                for (var j = 0; j < param.DataGroup; j++)
                {
                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].DataGroupDriverChipNumPairArray[j] = new DataGroupDriverChipNumPair
                    {
                        DataGroup = param.DataGroupSequence[j],
                        DriverChipNum = param.ChipNumPerColor
                    };


                    _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[i].ModuleGroupInfoArr[j] = new ModuleGroupInfo
                    {
                        DataGroupInCabinet = j,
                        DataGroupInModule = j
                    };

                }
            }
            _receiverCard.VarData.PhysicalDataGroupCount = param.DataGroup;
            _receiverCard.ConstData.CabinetConstructionInfo.RealDataGroupCount = param.DataGroup;
            // The logical data group count is derived from the real count, the drive type and the
            // first module's driver chip type.
            _receiverCard.VarData.LogicalDataGroupCount = (byte)Nova.DMLayer.Object.DMCustomTransform.RealDataGroupToLogicalFourthGeneration(param.DataGroup, param.ScrDriveType,
                _receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);

            return true;
        }

        /// <summary>
        /// Rereads the shared card, so it follows a replacement made by
        /// FilledModuleInfoToScanBoardProperty, and rebuilds the card's parameters from its cabinet
        /// before taking the module's width and height.
        /// </summary>
        public virtual bool UpdateScanBoardParamAfterDistributionFinish(AutoSetStepParam param)
        {
            _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;
            if (param == null || _receiverCard == null)
            {
                return false;
            }

            // 分配完图片后需要更新receiver卡的信息
            _receiverCard.UpdateRecivedCardParamByCabinetStruct(true);

            _receiverCard.VarData.Width = (uint)param.PixColsInMod;
            _receiverCard.VarData.Height = (uint)param.PixRowsInMod;

            _receiverCard.VarData.Height = (uint)param.PixRowsInMod;
            _receiverCard.ConstData.CabinetConstructionInfo.PropertySet.HeightPixel = param.PixRowsInMod;


            return true;
        }

        public virtual List<TSource> GetPackagesEnterDistributePoint<TSource>()
        {
            return null;
        }


        /// <summary>
        /// Before returning to scan setting, capability parameters, register groups and VarData are
        /// restored from the reference card. The first module's point count and scan type come from
        /// the last step's parameters.
        /// </summary>
        public virtual void UpdateScanParamBeforeReturnScanSetting(ReceiverCard card)
        {
            if (card == null)
            {
                return;
            }

            ReceiverCard backupReceiverCard =
                FourthChipLoader.GetFourthGenerationReceiverCard(ModuleChipTypeHelpher.Parse(
                    (int)SmartSettingConstValue.Instance.NextStepParamInstance.ChipType));

            if (backupReceiverCard != null)
            {
                card.ConstData.CapabilityParam = backupReceiverCard.ConstData.CapabilityParam;
                card.ConstData.ChipRegisterGroups = backupReceiverCard.ConstData.ChipRegisterGroups;
                card.VarData = backupReceiverCard.VarData;
            }


            if (card.ConstData.CabinetConstructionInfo.ModuleInfos != null && card.ConstData.CabinetConstructionInfo.ModuleInfos.Length > 0)
            {
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable = SmartSettingConstValue.Instance.LastStepParamInstance.TotalPointInTable;
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType = SmartSettingConstValue.Instance.LastStepParamInstance.ScanType;
                card.ConstData.CabinetConstructionInfo.ModuleScanType = (int)SmartSettingConstValue.Instance.LastStepParamInstance.ScanType;
            }

            // The regenerated identity point table uses uint items, so indexes are stored without
            // wrapping.
            if (SmartSettingConstValue.Instance.LastStepParamInstance.PointTable != null)
            {
                card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData = new uint[card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable * 2];
                for (int j = 0; j < card.ConstData.CabinetConstructionInfo.ModuleInfos[0].TotalPointInTable; j++)
                {
                    card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[2 * j] = (uint)j;
                    card.ConstData.CabinetConstructionInfo.ModuleInfos[0].PointTableData[2 * j + 1] = 0;
                }
            }

            card.ConstData.CabinetConstructionInfo.RealDataGroupCount = card.VarData.PhysicalDataGroupCount;

            card.ConstData.CapabilityParam.AddrExtend = 0;
        }
        /// <summary>
        /// 修改scanboard100的0x200地址到地址0x2B6的modeid，modetype等数据
        /// </summary>
        public virtual void IReplace02Address(ref byte[] data, bool isSmartMode = false)
        {
            // Buffers shorter than 512 bytes are left unchanged. Smart mode sets byte 260 to 2 and
            // byte 130 to 0, and other calls set only byte 260 to 0.
            if (data != null && data.Length >= 512)
            {
                if (isSmartMode)
                {
                    data[256 + 4] = 2;
                    data[130] = 0;
                }
                else
                {
                    data[256 + 4] = 0;
                }
            }
        }

        /// <summary>
        /// Empty hook called on each cbb snapshot by GetPackagesV2_1 and GetDecodeParamPackages.
        /// </summary>
        public virtual void IReplacecbbAddress(byte[] data, bool isSmartMode = false)
        {
        }

        public virtual void IReplacecbbbadAddress(byte[] data, bool isSmartMode = false)
        {

        }

        /// <summary>
        /// Returns false, with both outputs null, when the block fails to parse or its header fails
        /// verification. Otherwise it updates or appends the frequency, overwrites
        /// Register[childIndex] from the third part, and returns parts two and three plus the
        /// rebuilt grayscale coefficient.
        /// </summary>
        public virtual bool ParseV3OneFrequencyData(RecviverCardReadParam readScanBoardParam, byte[] oneFrequencyData, int childIndex, out Tuple<byte[], byte[]> parseResult, out PreciseGrayscaleCoef oneFreGrayCoef)
        {
            parseResult = null;
            oneFreGrayCoef = null;

            Tuple<byte[], byte[], byte[], byte[], byte[], byte[], byte[]> result = ReadScanBoardParamHelper.ParseFre3OneFrequencyData(oneFrequencyData);

            if (result == null)
            {
                return false;
            }

            byte[] head = result.Item1;

            AddFrequencyModel oneItem;
            if (!ReadScanBoardParamHelper.VertifyAutoFre3Head(head, out oneItem))
            {
                return false;
            }

            // 还原频率
            if (FrequencyDefaults != null && FrequencyDefaults.Count > childIndex)
            {
                // An existing entry is overwritten in place. Otherwise AddItem appends one, which
                // also selects it and copies the selected entry's parameters, so childIndex must
                // then equal the list's previous count for Register[childIndex] to be the new
                // entry.
                FrequencyDefaults[childIndex].RangeValueMax = oneItem.RangeValueMax;
                FrequencyDefaults[childIndex].RangeValueMin = oneItem.RangeValueMin;
                FrequencyDefaults[childIndex].FrequencyType = oneItem.FrequencyType;
                FrequencyDefaults[childIndex].FixedValue = oneItem.FixedValue;
            }
            else
            {
                var temp = new AddFrequencyModel();
                temp.RangeValueMax = oneItem.RangeValueMax;
                temp.RangeValueMin = oneItem.RangeValueMin;
                temp.FrequencyType = oneItem.FrequencyType;
                temp.FixedValue = oneItem.FixedValue;
                AddItem(temp);
            }

            //重映射数据
            byte[] AddressFromScanBoard200Data1 = result.Item4;
            byte[] AddressFromScanBoard200Data2 = result.Item5;
            byte[] AddressFromScanBoard200Data3 = result.Item6;
            byte[] AddressFromScanBoard200Data4 = result.Item7;

            // 还原芯片uc数据
            ReadScanBoardParamHelper.ConvertRegisterData(result.Item3, Register[childIndex].Registers);

            // 还原ImageEngine数据
            oneFreGrayCoef = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[childIndex], AddressFromScanBoard200Data1, AddressFromScanBoard200Data2, AddressFromScanBoard200Data3, AddressFromScanBoard200Data4, readScanBoardParam.ColorGamutData);

            parseResult = new Tuple<byte[], byte[]>(result.Item2, result.Item3);

            return true;
        }

        /// <summary>
        /// 获取芯片默认的分组扩展
        /// </summary>
        /// <returns></returns>
        public virtual IBPDataGroupExtend GetDefaultBPExtend()
        {
            // The first extension comes from the helper for the card's frequency version. Later
            // ones are JSON copies of the last extension. FreqVersion must have a value, because
            // .Value throws on an empty nullable.
            bool isFirst = (BPDataGroupExtend == null || BPDataGroupExtend.Count == 0);
            IBPDataGroupExtend extend;
            if (isFirst)
            {
                extend = ChipBPExtendHelper.GeChipDataGroupExtend(CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);
            }
            else
            {
                var last = BPDataGroupExtend.Last();
                extend = ChipBPExtendHelper.GeChipDataGroupExtendByJson(JsonHelper.ToJson(last), CommonConstValue.Instance.ReceiverCardInstance.FreqVersion.Value);

            }

            if (extend != null)
            {
                extend.InitParam(TransferState.Init);
            }

            return extend;
        }

        /// <summary>
        /// V2 cards use GetV2Packages and V2_5 cards use GetV3Packages; every other version falls
        /// to GetV1Packages.
        /// </summary>
        public List<TSource> GetPackages<TSource>(ReceiverCard card)
        {
            if (card.FreqVersion.Value == FreVerionEnum.V2)
            {
                return this.GetV2Packages<TSource>();
            }
            else if (card.FreqVersion.Value == FreVerionEnum.V2_5)
            {
                return this.GetV3Packages<TSource>();
            }
            else
            {
                return this.GetV1Packages<TSource>();
            }
        }

        /// <summary>
        /// 解析分组扩展
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        public void AnalysisDataGroupExtendData(RecviverCardReadParam readScanBoardParam, ReceiverCard card)
        {
            // Uses the same version mapping as the package builder, so each reader matches the
            // layout its writer produced.
            if (card.FreqVersion.Value == FreVerionEnum.V2)
            {
                ParseV2GeroupExtendData(readScanBoardParam);
            }
            else if (card.FreqVersion.Value == FreVerionEnum.V2_5)
            {
                ParseV3GeroupExtendData(readScanBoardParam);
            }
            else
            {
                ParseV1GeroupExtendData(readScanBoardParam);
            }
        }

        /// <summary>
        /// 小5.X版本应对芯片固定60刷新率
        /// </summary>
        /// <returns></returns>
        private List<TSource> GetV1Packages<TSource>()
        {
            // With no extension, the defaults (false, 1, 1, 2) are sent.
            List<TSource> requestPackages = new List<TSource>();

            var defaultResult = new Tuple<bool, int, int, int>(false,1,1,2);
            // V3 and V4 cards use the single V3 extension when it exists; otherwise the first
            // per-frequency extension is used.
            if ((_receiverCard.FreqVersion == Common.Public.Enums.FreVerionEnum.V3 ||
                 _receiverCard.FreqVersion == Common.Public.Enums.FreVerionEnum.V4) && BPDataGroupExtendV3 != null)
            {
                defaultResult = ((IBPDataGroupExtend)BPDataGroupExtendV3).GetSendData();
            }
            else if (BPDataGroupExtend != null && BPDataGroupExtend.Count > 0 && BPDataGroupExtend[0] != null)
            {
                defaultResult = ((IBPDataGroupExtend)BPDataGroupExtend[0]).GetSendData();
            }

            bool isInInterMode = defaultResult.Item1;
            byte[] interModeValues = new byte[3] { (byte)defaultResult.Item2, (byte)defaultResult.Item3, (byte)defaultResult.Item4 };

            // The PackageRequest form sends only the mode byte at offset 36. The Block form also
            // writes the three values to 0x020004CB.
            if (typeof(TSource) == typeof(PackageRequest))
            {
                requestPackages.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA0,
                    DataFour = new byte[] { (byte)(isInInterMode ? 0x14 : 0x00) },
                    Offset = 36,
                    SleepTime = 0
                }));
                
            }
            else
            {
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[] { (byte)(isInInterMode ? 0x14 : 0x00) },
                    0x02000024, 0, 0, 0))); //单点模式写入参数并立即开启
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    interModeValues,
                    0x020004CB, 0, 0, 0))); //单点模式写入参数并立即开启
            }

                return requestPackages;
        }

        /// <summary>
        /// 大6.X版本应对芯片多频点转换
        /// </summary>
        /// <returns></returns>
        private List<TSource> GetV2Packages<TSource>()
        {
            // Returns null without extensions. Each standard-table frequency found in
            // FrequencyDefaults gets its mode byte at slot + 16 + 36 and its three values at slot
            // + 16 + 0x4CB. For example, the 50 slot 0xA000 puts the mode byte at 0xA034 and the
            // values at 0xA4DB.
            List<TSource> requestPackages = new List<TSource>();

            uint offset = 0;
            if (BPDataGroupExtend == null || BPDataGroupExtend.Count == 0)
            {
                return null;
            }
            byte baseoffset = 16;

            List<float> listKeys;

            foreach (int fre in FrequencyAddressOffsetMapping.Keys)
            {
                // The FrequencyDefaults index is reused to pick the extension, which relies on
                // both lists staying parallel. Duplicate frequencies resolve to the first match.
                int index = FrequencyDefaults.FindIndex(x => x.FixedValue == fre);
                if (index < 0)
                {
                    continue;
                }

                offset = FrequencyAddressOffsetMapping[fre];
                Tuple<bool, int, int, int> result = ((IBPDataGroupExtend)BPDataGroupExtend[index]).GetSendData();
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    requestPackages.Add((TSource)GetPackage(new PackageRequest
                    {
                        TagAddr = 0xA9,
                        DataFour = new byte[]
                        {
                            (byte) (result.Item1 ? 0x14 : 0x00)
                        },
                        Offset = (int)offset + baseoffset + 28 + 8,
                        SleepTime = 0
                    }));
                    requestPackages.Add((TSource)GetPackage(new PackageRequest
                    {
                        TagAddr = 0xA9,
                        DataFour = new byte[]
                        {
                                (byte) result.Item2,
                                (byte) result.Item3,
                                (byte) result.Item4
                        },
                        Offset = (int)offset + baseoffset + 0x4CB,
                        SleepTime = 0
                    }));
                }
                else
                {
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[]
                        {
                            (byte) (result.Item1 ? 0x14 : 0x00)
                        },
                        0x37000000 + offset + baseoffset + 28 + 8,
                    0, 0, 0))); //单点模式写入参数并立即开启
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                        new byte[]
                        {
                                (byte) result.Item2,
                                (byte) result.Item3,
                                (byte) result.Item4
                        },
                        0x37000000 + offset + baseoffset + 0x4CB,
                        0, 0, 0)));
                }
            }
            listKeys = new List<float>();
            foreach (int fre in FrequencyAddressOffsetMapping.Keys)
            {
                listKeys.Add(fre);
            }

            List<AddFrequencyModel> addFrequencyModelsOne = FrequencyDefaults.Where(item => !listKeys.Contains(item.FixedValue)).OrderBy(x => x.FixedValue).ToList();

            // Added frequencies are handled in ascending order in up to 8 slots from 122880,
            // matching GetPackagesV2's slots. Slots past the added count look up frequency 0, and
            // indexes outside the extension list are skipped.
            if (addFrequencyModelsOne != null && addFrequencyModelsOne.Count > 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    offset = (uint)(122880 + i * 10240);
                    float fre = 0;
                    if (i < addFrequencyModelsOne.Count)
                    {
                        fre = addFrequencyModelsOne[i].FixedValue;
                    }

                    int index = FrequencyDefaults.FindIndex(x => x.FixedValue == fre);
                    if (index < 0 || index > BPDataGroupExtend.Count - 1)
                    {
                        continue;
                    }

                    Tuple<bool, int, int, int> result = ((IBPDataGroupExtend)BPDataGroupExtend[index]).GetSendData();

                    if (typeof(TSource) == typeof(PackageRequest))
                    {
                        requestPackages.Add((TSource)GetPackage(new PackageRequest
                        {
                            TagAddr = 0xA9,
                            DataFour = new byte[]
                            {
                            (byte) (result.Item1 ? 0x14 : 0x00)
                            },
                            Offset = (int)offset + baseoffset + 28 + 8,
                            SleepTime = 0
                        }));
                        requestPackages.Add((TSource)GetPackage(new PackageRequest
                        {
                            TagAddr = 0xA9,
                            DataFour = new byte[]
                            {
                                (byte) result.Item2,
                                (byte) result.Item3,
                                (byte) result.Item4
                            },
                            Offset = (int)offset + baseoffset + 0x4CB,
                            SleepTime = 0
                        }));
                    }
                    else
                    {
                        // The 52 here equals baseoffset + 28 + 8, so this writes the same slot
                        // byte as the PackageRequest branch.
                        requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                new byte[]
                    {
                        (byte) (result.Item1 ? 0x14 : 0x00)
                    },
                0x37000000 + offset + 52,
                0, 0, 0))); //单点模式写入参数并立即开启
                        requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[]
                    {
                                (byte) result.Item2,
                                (byte) result.Item3,
                                (byte) result.Item4
                    },
                0x37000000 + offset + baseoffset + 0x4CB,
                0, 0, 0)));
                    }
                }
            }

            // The global mode byte at offset 36 (0x02000024 in Block form) is taken from the first
            // extension, followed by a module refresh.
            Tuple<bool, int, int, int> originResult = ((IBPDataGroupExtend)BPDataGroupExtend[0]).GetSendData();
            if (typeof(TSource) == typeof(PackageRequest))
            {
                requestPackages.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA0,
                    DataFour = new byte[]
                        {
                            (byte) (originResult.Item1 ? 0x14 : 0x00)
                        },
                    Offset = 36,
                    SleepTime = 0
                }));

                requestPackages.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA3,
                    DataFour = new byte[1],
                    Offset = -1,
                    Timeout = 2000,
                    AfterTimeout = 100
                }));//刷新模组
            }
            else
            {
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[]
                        {
                            (byte) (originResult.Item1 ? 0x14 : 0x00)
                        },
                    0x02000024, 0, 0, 0))); //单点模式写入参数并立即开启
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[1],
                    0x010000C1, 0, 2000, 100))); //刷新模组
            }
            return requestPackages;
        }

        private List<TSource> GetV3Packages<TSource>()
        {
            // Returns null without the V3 extension.
            if (BPDataGroupExtendV3 == null)
            {
                return null;
            }

            List<TSource> requestPackages = new List<TSource>();

            uint offset = 0;

            uint baseoffset = 8213;

            Tuple<bool, int, int, int> result = ((IBPDataGroupExtend)BPDataGroupExtendV3).GetSendData();

            bool isInInterMode = result.Item1;
            int[] values = new int[3]{result.Item2, result.Item3, result.Item4};

            // Each of the three values takes an 8-byte stride: a 32-bit little-endian value
            // followed by four zero bytes, 24 bytes in all. For example, 0x0102 becomes 02 01 00
            // 00 00 00 00 00.
            byte[] dataPacket = new byte[values.Length * 8];
            for (var i = 0; i < values.Length; i++)
            {
                dataPacket[i * 8] = (byte)values[i];
                dataPacket[i * 8 + 1] = (byte)(values[i] >> 8);
                dataPacket[i * 8 + 2] = (byte)(values[i] >> 16);
                dataPacket[i * 8 + 3] = (byte)(values[i] >> 24);
            }

            // The same 24 bytes are written once per frequency at 8213 + i × 65536. For example, i
            // = 1 gives offset 73749 (0x12015). ParseV3GeroupExtendData reads offset 8213 of the
            // first block.
            for (int i = 0; i < FrequencyDefaults.Count; i++)
            {
                if (typeof(TSource) == typeof(PackageRequest))
                {
                    requestPackages.Add((TSource)GetPackage(new PackageRequest
                    {
                        TagAddr = 0xA9,
                        DataFour = dataPacket,
                        Offset = (int)(offset + baseoffset),
                        SleepTime = 0
                    }));
                }
                else
                {
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                        dataPacket,
                        0x37000000 + offset + baseoffset,
                        0, 0, 0)));
                }

                offset += 65536;
            }

            if (typeof(TSource) == typeof(PackageRequest))
            {
                requestPackages.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xA0,
                    DataFour = new byte[]
                        {
                            (byte) (isInInterMode ? 0x14 : 0x00)
                        },
                    Offset = 36,
                    SleepTime = 0
                })); //单点模式写入参数并立即开启
            }
            else
            {
                requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(
                    new byte[]
                        {
                            (byte) (isInInterMode ? 0x14 : 0x00)
                        },
                    0x02000024, 0, 0, 0))); //单点模式写入参数并立即开启
            }

            return requestPackages;
        }

        /// <summary>
        /// 解析V1的分组数据
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        private void ParseV1GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            // Needs more than 36 bytes at address 0x200 and at least 256 bytes from offset 0x400.
            // Index 203 is 0xCB, so bytes 203 to 205 line up with the Block address 0x020004CB
            // that GetV1Packages writes.
            if (readScanBoardParam == null ||
                readScanBoardParam.Address200Data == null ||
                readScanBoardParam.Address200Data.Length <= 36 ||
                readScanBoardParam.Address200Offset400Data == null ||
                readScanBoardParam.Address200Offset400Data.Length < 256)
            {
                return;
            }

            byte[] address400 = readScanBoardParam.Address200Offset400Data;
            bool isInMode = readScanBoardParam.Address200Data[36] == 0x14;
            var values = new int[] { address400[203], address400[204], address400[205] };

            if ((_receiverCard.FreqVersion == Common.Public.Enums.FreVerionEnum.V3 ||
                            _receiverCard.FreqVersion == Common.Public.Enums.FreVerionEnum.V4) && BPDataGroupExtendV3 != null)
            {
                ((IBPDataGroupExtend)BPDataGroupExtendV3).ParseData(isInMode, values);
            }
            else if (BPDataGroupExtend != null && BPDataGroupExtend.Count > 0)
            {
                ((IBPDataGroupExtend)BPDataGroupExtend[0]).ParseData(isInMode, values);
            }
        }

        /// <summary>
        /// 解析V2的分组数据
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        private void ParseV2GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            // Splits the read data into fixed-length blocks, each a 16-byte header followed by
            // extension bytes. The mode byte at 36 and the values at 0x4CB to 0x4CD match the slot
            // + 16 + 36 and slot + 16 + 0x4CB writes in GetV2Packages.
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < ConstValue.Instance.OneFrequencyDataLenghtOfV2 ||
                BPDataGroupExtend == null || BPDataGroupExtend.Count <= 0)
            {
                return;
            }

            byte[] oneFrequencyData = readScanBoardParam.ChipAutoAdjustRefreshData;
            int index = 0;
            for (int i = 0; i < oneFrequencyData.Length / ConstValue.Instance.OneFrequencyDataLenghtOfV2; i++)
            {
                byte[] oneFrequencyData1 = new byte[ConstValue.Instance.OneFrequencyDataLenghtOfV2];
                byte[] oneFrequencyDataHead = new byte[16];
                byte[] oneFrequencyDataBPExtend = new byte[1536];
                Array.Copy(oneFrequencyData, i * ConstValue.Instance.OneFrequencyDataLenghtOfV2, oneFrequencyData1, 0, oneFrequencyData1.Length);
                Array.Copy(oneFrequencyData1, 0, oneFrequencyDataHead, 0, oneFrequencyDataHead.Length);
                Array.Copy(oneFrequencyData1, 16, oneFrequencyDataBPExtend, 0, oneFrequencyDataBPExtend.Length);


                if (!ReadScanBoardParamHelper.VertifyAutoFre2Head(oneFrequencyDataHead))
                {
                    continue;
                }
                // index advances only for blocks with a valid header, so the n-th valid block
                // feeds extension n, and blocks beyond the list are ignored.
                if (BPDataGroupExtend.Count > index)
                {
                    bool isInMode = oneFrequencyDataBPExtend[36] == 0x14;
                    var values = new int[] { oneFrequencyDataBPExtend[0x4CB], oneFrequencyDataBPExtend[0x4CC], oneFrequencyDataBPExtend[0x4CD] };
                    ((IBPDataGroupExtend)BPDataGroupExtend[index]).ParseData(isInMode, values);
                }
                index++;
            }

        }

        /// <summary>
        /// 解析V3的分组数据
        /// </summary>
        /// <param name="readScanBoardParam"></param>
        private void ParseV3GeroupExtendData(RecviverCardReadParam readScanBoardParam)
        {
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < ConstValue.Instance.OneFrequencyDataLenghtOfV3 ||
                BPDataGroupExtendV3 == null)
            {
                return;
            }

            byte[] tempOneFrequencyData = new byte[ConstValue.Instance.OneFrequencyDataLenghtOfV3];
            byte[] head = new byte[32];
            byte[] extendData = new byte[24];
            // Copies the first block, then takes its 32-byte header and the 24 extension bytes
            // at 8213.
            Array.Copy(readScanBoardParam.ChipAutoAdjustRefreshData, 0, tempOneFrequencyData, 0, tempOneFrequencyData.Length);
            Array.Copy(tempOneFrequencyData, 0, head, 0, head.Length);
            Array.Copy(tempOneFrequencyData, 8213, extendData, 0, extendData.Length);


            if (!ReadScanBoardParamHelper.VertifyAutoFre3Head(head))
            {
                return;
            }

            // The mode comes from byte 36 of the 0x200 data rather than from the block, and the
            // three values are rebuilt as little-endian 32-bit integers, the inverse of
            // GetV3Packages.
            bool isInMode = readScanBoardParam.Address200Data[36] == 0x14;
            int[] values = new int[3];
            for (int i = 0; i < 3; i++)
            {
                values[i] = extendData[i * 8 + 3] << 24 | extendData[i * 8 + 2] << 16 | extendData[i * 8 + 1] << 8 | extendData[i * 8];
            }

            ((IBPDataGroupExtend)BPDataGroupExtendV3).ParseData(isInMode, values);
        }

        /// <summary>
        /// Branches on the shared card's frequency version, not the one passed in. V2 and V3 are
        /// handled, and every other version does nothing.
        /// </summary>
        public virtual void AnalysisChipRelatedData(RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            switch (Nova.DMLayer.Object.CommonConstValue.Instance.ReceiverCardInstance.FreqVersion)
            {
                case FreVerionEnum.V2:
                    AnalysisChipRelatedDataV2(readScanBoardParam,ref card);
                    break;
                case FreVerionEnum.V3:
                    AnalysisChipRelatedDataV2_1(readScanBoardParam,ref card);
                    break;
                default:
                    break;
            }
        }
        
        
        /// <summary>
        /// Rebuilds the frequency list, registers, card data and grayscale coefficients from V2
        /// read-back data, then replaces the card's calibration list with a single "Mode1" holding
        /// the collected coefficients.
        /// </summary>
        public virtual void AnalysisChipRelatedDataV2(RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < ConstValue.Instance.OneFrequencyDataLenghtOfV2)
            {
                return;
            }

            byte[] oneFrequencyData = readScanBoardParam.ChipAutoAdjustRefreshData;

            if (card.MutiModeCalibrationInfo == null)
            {
                card.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            }

            if (card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
            {
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
            }

            card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Clear();

            List<PreciseGrayscaleCoef> newPreciseGrayscaleCoefList = new List<PreciseGrayscaleCoef>();

            int index = 0;

            // index counts only blocks with a valid header, so FrequencyDefaults, Register and
            // CardParam are filled without gaps. A block with a bad header is skipped.
            for (int i = 0; i < oneFrequencyData.Length / ConstValue.Instance.OneFrequencyDataLenghtOfV2; i++) //根据读到的数据长度来确定频率
            {
                byte[] tempV1Frequency = new byte[ConstValue.Instance.OneFrequencyDataLenghtOfV2];
                byte[] tempHead = new byte[16];
                byte[] tempAddress200 = new byte[512];

                byte[] tempAddress2000 = new byte[512];
                byte[] tempAddressColorGamuts = new byte[2048];
                byte[] tempAddressBeforeColorGamuts = new byte[2048];
                byte[] tempAddressAfterColorGamuts = new byte[2048];
                byte[] tempAddress200OffSet1200 = new byte[9];
                // Blocks are 10240 bytes apart. Each holds its header at 0, the 0x200 data at 16,
                // registers at 2048, and color-gamut tables at 4096, 6144 and 8192, mirroring
                // where GetPackagesV2 writes them. The 9 extra bytes come from offset 478 of the
                // 0x200 data.
                Array.Copy(oneFrequencyData, i * 10240, tempV1Frequency, 0, tempV1Frequency.Length);
                Array.Copy(tempV1Frequency, 0, tempHead, 0, tempHead.Length);
                Array.Copy(tempV1Frequency, 16, tempAddress200, 0, tempAddress200.Length);
                Array.Copy(tempV1Frequency, 512 * 4, tempAddress2000, 0, tempAddress2000.Length);
                Array.Copy(tempV1Frequency, 2048 * 2, tempAddressColorGamuts, 0, tempAddressColorGamuts.Length);
                Array.Copy(tempV1Frequency, 2048 * 3, tempAddressBeforeColorGamuts, 0, tempAddressBeforeColorGamuts.Length);
                Array.Copy(tempV1Frequency, 2048 * 4, tempAddressAfterColorGamuts, 0, tempAddressAfterColorGamuts.Length);
                Array.Copy(tempAddress200, 512 - 34, tempAddress200OffSet1200, 0, tempAddress200OffSet1200.Length);
                if (!ReadScanBoardParamHelper.VertifyAutoFre2Head(tempHead))
                {
                    continue;
                }


                // The frequency is (head[4] << 8 | head[0]) + head[1] / 100. For example, head[0]
                // = 59 and head[1] = 94 with head[4] = 0 give 59.94.
                float fre = (float)Convert.ToDecimal((tempHead[0 + 4] << 8 | tempHead[0]) + tempHead[1] / 100.0f);

                // 还原频率
                if (FrequencyDefaults != null && FrequencyDefaults.Count > index)
                {
                    // An existing entry is turned into a fixed frequency with min = max = value. A
                    // missing one is appended through AddItem, which also selects it.
                    FrequencyDefaults[index].RangeValueMax = fre;
                    FrequencyDefaults[index].RangeValueMin = fre;
                    FrequencyDefaults[index].FrequencyType = FrequencyTypeEnum.Fixed;
                    FrequencyDefaults[index].FixedValue = fre;
                }
                else
                {
                    AddFrequencyModel temp = new AddFrequencyModel();
                    temp.RangeValueMax = fre;
                    temp.RangeValueMin = fre;
                    temp.FrequencyType = FrequencyTypeEnum.Fixed;
                    temp.FixedValue = fre;
                    AddItem(temp);
                }
                // 还原芯片uc数据
                ReadScanBoardParamHelper.ConvertRegisterData(tempAddress2000, Register[index].Registers);

                // 还原非芯片数据
                NormalSingleton<ReceiverCardOperate>.Instance.Address200DataToScanBoard(tempAddress200, ref card);
                
                // 还原芯片uc数据到receiveCard

                //uc初始化
                SaveRegisterDataToReceiver(card, index);
                var baseParam = CardParam[index] as ICapabilityBase;
                if (baseParam != null)
                {
                    baseParam.Init(this, Register[index].Registers, FrequencyDefaults[index], true);
                }
             
                PreciseGrayscaleCoef oneFreGrayCoef = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[index], tempAddressColorGamuts, tempAddressBeforeColorGamuts, tempAddressAfterColorGamuts, tempAddress200OffSet1200, readScanBoardParam.ColorGamutData);
                if (oneFreGrayCoef != null)
                {
                    newPreciseGrayscaleCoefList.Add(oneFreGrayCoef);
                }

                index++;
            }

            // When no coefficient was recovered, the calibration list stays empty after the Clear
            // above.
            if (newPreciseGrayscaleCoefList.Count > 0)
            {
                OneMutiModePreciseGrayscaleCoef mode1 = new OneMutiModePreciseGrayscaleCoef();
                mode1.ModeName = "Mode1";
                mode1.PreciseGrayscaleCoefsList = newPreciseGrayscaleCoefList;
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(mode1);
            }
        }
        /// <summary>
        /// Reads the V3 layout written by GetPackagesV2_1 and rebuilds the entries, registers, card
        /// data and a single "Mode1" coefficient list.
        /// </summary>
        public virtual void AnalysisChipRelatedDataV2_1(RecviverCardReadParam readScanBoardParam, ref ReceiverCard card)
        {
            if (readScanBoardParam == null || readScanBoardParam.ChipAutoAdjustRefreshData == null || readScanBoardParam.ChipAutoAdjustRefreshData.Length < ConstValue.Instance.OneFrequencyDataLenghtOfV2_1)
            {
                return;
            }

            byte[] oneFrequencyData = readScanBoardParam.ChipAutoAdjustRefreshData; 

            if (card.MutiModeCalibrationInfo == null)
            {
                card.MutiModeCalibrationInfo = new MutiModeCalibrationInfo();
            }

            if (card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList == null)
            {
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList = new List<OneMutiModePreciseGrayscaleCoef>();
            }

            card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Clear();

            List<PreciseGrayscaleCoef> newPreciseGrayscaleCoefList = new List<PreciseGrayscaleCoef>();

            // 有效频点的序号
            int index = 0;

            for (int i = 0; i < oneFrequencyData.Length / ConstValue.Instance.OneFrequencyDataLenghtOfV2_1; i++) //根据读到的数据长度来确定频率
            {
                byte[] tempData = new byte[ConstValue.Instance.OneFrequencyDataLenghtOfV2_1];
                byte[] tempHead = new byte[8];
                byte[] tempAddressCbb = new byte[ParamDataLength];
                byte[] tempRegisterData = new byte[ParamDataLength];
                byte[] tempAddressColorGamuts = new byte[2048];
                byte[] tempAddressBeforeColorGamuts = new byte[2048];
                byte[] tempAddressAfterColorGamuts = new byte[2048];
                byte[] tempAddress200OffSet1200 = new byte[9];
                // Blocks are 8192 bytes apart. Each holds the cbb data, including the 8-byte
                // header, in its first 1024 bytes and registers in the next 1024, with color-gamut
                // tables at 2048, 4096 and 6144. The 9 extra bytes come from offset 513 of the cbb
                // data.
                Array.Copy(oneFrequencyData, i * 8192, tempData, 0, tempData.Length);
                Array.Copy(tempData, 0, tempHead, 0, tempHead.Length);
                Array.Copy(tempData, 0, tempAddressCbb, 0, ParamDataLength);
                Array.Copy(tempData, ParamDataLength, tempRegisterData, 0, tempRegisterData.Length);
                Array.Copy(tempData, 2048, tempAddressColorGamuts, 0, tempAddressColorGamuts.Length);
                Array.Copy(tempData, 2048 * 2, tempAddressBeforeColorGamuts, 0, tempAddressBeforeColorGamuts.Length);
                Array.Copy(tempData, 2048 * 3, tempAddressAfterColorGamuts, 0, tempAddressAfterColorGamuts.Length);
                Array.Copy(tempAddressCbb, 513, tempAddress200OffSet1200, 0, tempAddress200OffSet1200.Length);
                // Blocks whose header fails verification are skipped. For valid ones, header bytes
                // 0 to 2 form a little-endian clock count and the frequency is 125000000 divided
                // by it, truncated: 2083333 clocks give 60.0000096, stored as 60.
                if (!ReadScanBoardParamHelper.VertifyAutoFre2_1Head(tempHead))
                {
                    continue;
                }

                //fre = 125000000/clocks
                float fre = (int)(FixedNS / ((tempHead[2] << 16) | (tempHead[1] << 8) | tempHead[0]));

                // 还原频率
                if (FrequencyDefaults != null && FrequencyDefaults.Count > index)
                {
                    FrequencyDefaults[index].RangeValueMax = fre;
                    FrequencyDefaults[index].RangeValueMin = fre;
                    FrequencyDefaults[index].FrequencyType = FrequencyTypeEnum.Fixed;
                    FrequencyDefaults[index].FixedValue = fre;
                }
                else
                {
                    AddFrequencyModel temp = new AddFrequencyModel();
                    temp.RangeValueMax = fre;
                    temp.RangeValueMin = fre;
                    temp.FrequencyType = FrequencyTypeEnum.Fixed;
                    temp.FixedValue = fre;
                    AddItem(temp);
                }
                
                // 还原芯片uc数据
                ReadScanBoardParamHelper.ConvertRegisterData(tempRegisterData, Register[index].Registers);

                // 还原非芯片数据
                NormalSingleton<ReceiverCardOperate>.Instance.AddressCbbDataToScanBoard(tempAddressCbb, ref card);
                
                // 还原芯片uc数据到receiveCard

                //uc初始化
                SaveRegisterDataToReceiver(card, index);
                // IsEditing is true while the entry is initialised, so NotifyUpdateCapability
                // sends nothing during the rebuild.
                ConstValue.Instance.IsEditing = true;
                var baseParam = CardParam[index] as ICapabilityBase;
                if (baseParam != null)
                {
                    baseParam.Init(this, Register[index].Registers, FrequencyDefaults[index], true);
                }
                ConstValue.Instance.IsEditing = false;
                
                PreciseGrayscaleCoef oneFreGrayCoef = ReadScanBoardParamHelper.ConvertImageEngineData(FrequencyDefaults[index], tempAddressColorGamuts, tempAddressBeforeColorGamuts, tempAddressAfterColorGamuts, tempAddress200OffSet1200, readScanBoardParam.ColorGamutData);
                if (oneFreGrayCoef != null)
                {
                    newPreciseGrayscaleCoefList.Add(oneFreGrayCoef);
                }

                index++;
            }

            if (newPreciseGrayscaleCoefList.Count > 0)
            {
                OneMutiModePreciseGrayscaleCoef mode1 = new OneMutiModePreciseGrayscaleCoef();
                mode1.ModeName = "Mode1";
                mode1.PreciseGrayscaleCoefsList = newPreciseGrayscaleCoefList;
                card.MutiModeCalibrationInfo.PreciseGrayscaleCoefsList.Add(mode1);
            }
        }


        /// <summary>
        /// A selectIndex of -1 means SelectIndex. Registers are written first and the entry's UI
        /// parameters after them. An out-of-range index is caught and logged instead of thrown.
        /// </summary>
        public virtual void SyncRegisterDataToReceiver(ReceiverCard receiverCard, int selectIndex = -1)
        {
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
                SaveRegisterDataToReceiver(receiverCard, index);
                if (CardParam[index] is ICapabilityBase baseParam)
                {
                    baseParam.SaveUIParamToReceiverCard();
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipAbstract<T> ",
                    Content = "SyncRegisterDataToReceiver Exception=" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        protected virtual void ClearReferences()
        {
            return;
        }

        protected virtual void ClearCardParamReferences()
        {
            return;
        }

        /// <summary>
        /// Each register is unhooked from its control and from NotifyUpdateCapability, and the
        /// control's DataContext is disposed when it is IDisposable. Every RegisterModel must still
        /// have its control here, because the unhooking casts its DataContext.
        /// </summary>
        protected virtual void ClearRegisterVMReferences()
        {
            if (!(Register?.Count > 0)) return;
            foreach (RegisterModel rm in Register)
            {
                foreach (global::ChipCommon.Model.Register r in rm.Registers)
                {
                    r.ActionValue -= ((IUCPropertyNotify)rm.UC_Resister.DataContext).SetUCPropertyValue;
                    r.ActionValue3 -= NotifyUpdateCapability;
                }
                (rm.UC_Resister.DataContext as IDisposable)?.Dispose();
                rm.ClearReference();
                rm.Registers?.Clear();
                rm.UC_Resister = null;
            }
        }

        /// <summary>
        /// 将UI参数同步到scanboard
        /// </summary>
        public virtual void SaveRegisterDataToReceiver(ReceiverCard receiverCard, int selectIndex = -1)
        {
            // Copies R, G, B and V for as many groups as both sides have. For example, 20
            // registers and 16 groups copy the first 16.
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
                    int registerGroupCount = Math.Min(Register[index].Registers.Count, receiverCard.ConstData.ChipRegisterGroups.Length);

                    for (var j = 0; j < registerGroupCount; j++)
                    {
                        receiverCard.ConstData.ChipRegisterGroups[j].Red = Register[index].Registers[j].R;
                        receiverCard.ConstData.ChipRegisterGroups[j].Green = Register[index].Registers[j].G;
                        receiverCard.ConstData.ChipRegisterGroups[j].Blue = Register[index].Registers[j].B;
                        receiverCard.ConstData.ChipRegisterGroups[j].VRed = Register[index].Registers[j].V;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipAbstract<T> ",
                    Content = "SyncRegisterDataToReceiver Exception=" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }

        /// <summary>
        /// Only odd-indexed registers are copied, packed into consecutive groups. Eight registers
        /// on a 16-group card copy registers 1, 3, 5 and 7 into groups 0 to 3, so at most half of
        /// the groups are filled.
        /// </summary>
        public virtual void SaveTBSChipRegisterDataToReceiver(ReceiverCard receiverCard, int selectIndex = -1)
        {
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
                if (Register[index].Registers == null || Register[index].Registers.Count == 0)
                {
                    return;
                }

                int registerGroupCount = Math.Min(Register[index].Registers.Count, receiverCard.ConstData.ChipRegisterGroups.Length);

                int j = 0;
                for (var i = 0; i < registerGroupCount; i++)
                {
                    if (i % 2 == 0)
                    {
                        continue;
                    }
                    receiverCard.ConstData.ChipRegisterGroups[j].Red = Register[index].Registers[i].R;
                    receiverCard.ConstData.ChipRegisterGroups[j].Green = Register[index].Registers[i].G;
                    receiverCard.ConstData.ChipRegisterGroups[j].Blue = Register[index].Registers[i].B;
                    receiverCard.ConstData.ChipRegisterGroups[j].VRed = Register[index].Registers[i].V;
                    j++;
                }
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog(new MsgInfo
                {
                    Caption = "ChipAbstract<T> ",
                    Content = "SyncRegisterDataToReceiver Exception=" + ex.Message,
                    ErrLevel = ErrLevel.Error
                });
            }
        }


        /// <summary>
        /// Does nothing at all unless the selected entry is ICapabilityBase. Otherwise it releases
        /// the entry, the register controls and the subclass hooks, then nulls every list, the card
        /// and the plugin, after which methods that index the lists throw.
        /// </summary>
        public void ClearReference()
        {
            var baseParam = CardParam?.ElementAtOrDefault(SelectIndex) as ICapabilityBase;
            if (baseParam == null)
            {
                return;
            }
            baseParam.ClearReference();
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

        public virtual void SyncRegisterAddressesForDisplay()
        {
           return;
        }

        /// <summary>
        /// 释放CardParam成员中capabilityBase和UserControl的事件
        /// </summary>
        public void ClearCapabilityBase()
        {
            // Only the selected entry is released. The lists and the other entries stay intact.
            var baseParam = CardParam?.ElementAtOrDefault(SelectIndex) as ICapabilityBase;
            if (baseParam == null)
            {
                return;
            }

            baseParam.ClearReference();
        }
        
        /// <summary>
        /// 返回每频点的时钟值
        /// </summary>
        /// <param name="childIndex"></param>
        /// <returns></returns>
        public int GetOneFrequencyMax(int childIndex)
        {
            // Returns clocks per frame, 125000000 divided by the frequency. It uses the range
            // maximum, so for a range this is the smaller clock count: 23–60 gives 2083333 here
            // and 5434782 from GetOneFrequencyMin. An invalid index returns 2083333, the truncated
            // 60 value.
            if (!(childIndex >= 0 && FrequencyDefaults != null && childIndex <= FrequencyDefaults.Count - 1))
            {
                return 2083333;
            }

            return (int)(FixedNS / (FrequencyDefaults[childIndex].FrequencyType == FrequencyTypeEnum.Fixed
                ? FrequencyDefaults[childIndex].FixedValue
                : FrequencyDefaults[childIndex].RangeValueMax));
        }
        
        /// <summary>
        /// 返回每频点的时钟值
        /// </summary>
        /// <param name="childIndex"></param>
        /// <returns></returns>
        public int GetOneFrequencyMin(int childIndex)
        {
            // Same as GetOneFrequencyMax but divides by the range minimum, so the result is the
            // larger clock count.
            if (!(childIndex >= 0 && FrequencyDefaults != null && childIndex <= FrequencyDefaults.Count - 1))
            {
                return 2083333;
            }

            return (int)(FixedNS / (FrequencyDefaults[childIndex].FrequencyType == FrequencyTypeEnum.Fixed
                ? FrequencyDefaults[childIndex].FixedValue
                : FrequencyDefaults[childIndex].RangeValueMin));
        }


        /// <summary>
        /// Each entry saves its UI parameters to the card and is then re-initialised with its own
        /// registers and frequency, passing false.
        /// </summary>
        private void UpdateEditParam()
        {
            if (CardParam == null || CardParam.Count == 0)
            {
                return;
            }
            for (int i = 0; i < CardParam.Count; i++)
            {
                if (CardParam[i] is ICapabilityBase baseParam)
                {
                    baseParam.SaveUIParamToReceiverCard();
                    baseParam.Init(this, Register[i].Registers, FrequencyDefaults[i], false);
                }
            }
        }

        /// <summary>
        /// Always returns 1024 bytes. Groups are packed 8 bytes each like the list overload, null
        /// groups leave zeros, and the buffer has room for 128 groups.
        /// </summary>
        public static byte[] ChipRegValuesToBytes(RegValueGroup[] chipRegGroupList)
        {
            if (chipRegGroupList == null || chipRegGroupList.Length == 0)
            {
                return new byte[ParamDataLength];
            }

            byte[] ins = new byte[ParamDataLength];
            for (int i = 0; i < chipRegGroupList.Length; i++)
            {
                if (chipRegGroupList[i] == null)
                    continue;

                ins[8 * i] = (byte)(chipRegGroupList[i].Red & 0xFF);
                ins[8 * i + 1] = (byte)((chipRegGroupList[i].Red >> 8) & 0xFF);

                ins[8 * i + 2] = (byte)(chipRegGroupList[i].Green & 0xFF);
                ins[8 * i + 3] = (byte)((chipRegGroupList[i].Green >> 8) & 0xFF);

                ins[8 * i + 4] = (byte)(chipRegGroupList[i].Blue & 0xFF);
                ins[8 * i + 5] = (byte)((chipRegGroupList[i].Blue >> 8) & 0xFF);

                ins[8 * i + 6] = (byte)(chipRegGroupList[i].VRed & 0xFF);
                ins[8 * i + 7] = (byte)((chipRegGroupList[i].VRed >> 8) & 0xFF);
            }

            return ins;
        }

        /// <summary>
        /// Decode chips are first aligned to the selected one. Null is returned when
        /// multi-frequency decode parameters are off, no decode chips exist, or CardParam is empty.
        /// </summary>
        public List<TSource> GetDecodeParamPackages<TSource>()
        {
           
            SynDecodeExtendParam();
            if (!ConstFunctionList.Instance.IsMutiFreDecodeParam || CodeChipList == null || CodeChipList.Count == 0 || CardParam?.Count == 0)
            {
                return null;
            }

            //回写到cbb的写入地址
            List<TSource> requestPackages = new List<TSource>();

            //译码rom参数
            int coefRomByteLen = ParamDataLength;
            //译码寄存器参数
            int registerByteLen = 32;

            // Decode register bytes are the 32 bytes from offset 188 of each entry's cbb snapshot.
            const int cbbParamRegBaseAddr = 188;

            CommonConstValue.Instance.IsSending = true;

            // Each entry is applied to the card and its decode RAM table regenerated before the
            // ROM table and cbb snapshot are read. Entries with no frequency model or no decode
            // chip, including indexes past CodeChipList, are skipped.
            for (int i = 0; i < CardParam.Count; i++)
            {
                // Entries without a frequency model or decode chip are skipped, including indexes
                // past the end of CodeChipList.
                AddFrequencyModel am = ((ICapabilityBase)CardParam[i])?.GetFrequencyModel();
               

                if (am == null || i >= CodeChipList.Count || CodeChipList[i] == null)
                {
                    continue;
                }

                float fre = am.FixedValue;


                SyncRegisterDataToReceiver(_receiverCard, i);//uc数据写入receiverChipList[i]里面对应地址


                ((ICapabilityBase)CardParam[i]).SaveUIParamToReceiverCard();
                ((ICapabilityBase)CardParam[i]).UpdateCapability(fre);




                ((ICapabilityBase)CardParam[i]).UpdateDecodeRamTable();

                //生成译码图片数据
                byte[] coefRomByteValues = ((IDecodeCbbInterface)CodeChipList[i]).GetDecodeRamTable(new byte[coefRomByteLen]);
                byte[] deCodeRegisterByteValues = new byte[registerByteLen];


                byte[] cbbMapAddressByteValues = NormalSingleton<ReceiverCardOperate>.Instance.ScanboardCbbData(_receiverCard);
                IReplacecbbAddress(cbbMapAddressByteValues);


                if (cbbMapAddressByteValues != null && cbbMapAddressByteValues.Length >= registerByteLen)
                {
                    Array.Copy(cbbMapAddressByteValues, cbbParamRegBaseAddr, deCodeRegisterByteValues, 0, registerByteLen);
                }

                // Only Block output is produced. Registers go to 0x37000000 + i × 0x2000 + 188 and
                // ROM tables to 0x37400100 + i × 1024, so i = 2 gives 0x370040BC and 0x37400900.
                // Any other TSource returns an empty list, though the card is still updated.
                if (typeof(TSource) == typeof(Block))
                {
                    //写入译码寄存器
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(deCodeRegisterByteValues, (uint)(0x37000000 + i * 0x2000 + cbbParamRegBaseAddr), 0, 0, 0)));
                    //写入译码rom
                    requestPackages.Add((TSource)GetPackage(SendPackage.GetBlock(coefRomByteValues, (uint)(0x37400100 + i * coefRomByteLen), 0, 0, 0)));
                }

            }
            ((CardParam[SelectIndex] as ICapabilityBase)).SaveUIParamToReceiverCard();
            ((CardParam[SelectIndex] as ICapabilityBase)).UpdateCapability(FrequencyDefaults[SelectIndex].FixedValue);

            // IsSending is cleared only after the selected entry has been put back on the card.
            CommonConstValue.Instance.IsSending = false;
            return requestPackages;
        }

       
        /// <summary>
        /// With two or more decode chips, every chip except the selected one is replaced by a JSON
        /// copy of it and initialised for distribution, so all frequencies share the selected
        /// decode settings.
        /// </summary>
        private void SynDecodeExtendParam()
        {
            if (CodeChipList == null || CodeChipList.Count <= 1)
            {
                return;
            }

            for (int i = 0; i < CodeChipList.Count; i++)
            {
                if (i == SelectIndex)
                {
                    continue;
                }
                CodeChipList[i] = ChipFactoryHelper.GetValueByJson(JsonHelper.ToJson(CodeChipList[SelectIndex]),
                    CodeChipList[SelectIndex].GetType());

                if (CodeChipList[i] is IDecodeChipCommon common)
                {
                    common.InitParam(TransferState.LoadChipParamToUIForDistribute);
                }
            }

        }




        /// <summary>
        /// Uses the entry whose frequency is nearest 60. Refresh rate and gray depth come from T's
        /// properties whose FrequencyAttribute names contain the labels tested below, and scan
        /// type, image link, magic-gray switch and enhanced gray depth are then added. An invalid
        /// index is logged and an empty dictionary is returned.
        /// </summary>
        public virtual Dictionary<string, object> GetCurrentModelNCPParam()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            List<string> paramNameList = new List<string>() { "refreshRate", "grayDepth" };
            byte chipEnhanceGrayDepth = 0;
            var index = FindCloest60HzCardParamIndex();
            if (index < 0 || index >= CardParam.Count)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "获取当前模式NCP参数异常",
                    Content = $"index={index}",
                });
                return param;
            }

            foreach (var propertyInfo in CardParam[index].GetType().GetProperties())
            {
                if (!propertyInfo.IsDefined(typeof(FrequencyAttribute), false))
                {
                    continue;
                }

                FrequencyAttribute fre = System.Attribute.GetCustomAttribute(propertyInfo, typeof(FrequencyAttribute)) as FrequencyAttribute;
                if (fre == null)
                {
                    continue;
                }

                if (fre.Name.Contains("视觉刷新率") && !param.ContainsKey("refreshRate"))
                {
                    param.Add("refreshRate", propertyInfo.GetValue(CardParam[index], null));
                }

                if ((fre.Name.Contains("灰度等级") || fre.Name.Contains("灰度级数")) && !param.ContainsKey("grayDepth"))
                {
                    // Gray depth is added only when its grayscale control is visible, and a
                    // KeyAndValue is reduced to its Value.
                    if (ExpandHelper.FindFrequencyControl(fre.BindProName, FreqyencyGroupEnum.Grayscale).Visibility == Visibility.Visible)
                    {
                        if (propertyInfo.GetValue(CardParam[index], null) is KeyAndValue)
                        {
                            param.Add("grayDepth", (propertyInfo.GetValue(CardParam[index], null) as KeyAndValue).Value);
                        }
                        else
                        {
                            param.Add("grayDepth", propertyInfo.GetValue(CardParam[index], null));
                        }
                    }

                }

                // The property walk stops once both refresh rate and gray depth are present.
                if (paramNameList.All(item => param.ContainsKey(item)))
                {
                    break;
                }
            }
            param.Add("scanType", (int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].ScanType);

            var allConfigInfo = ImageQuiltyHelper.GetConfigByJson(_receiverCard);
            // Picks the config whose key has a ModeName property equal to the current mode. When
            // none matches, info is null, so the image link becomes 0 and the magic-gray switch
            // null.
            var configInfo = allConfigInfo.FirstOrDefault(x => x.Key.GetType().GetProperty("ModeName")?.GetValue(x.Key, null).ToString() == _receiverCard.Modes[_receiverCard.SelectChipModelIndex]);
            var modelCommonParamList = new List<Tuple<string, ModelCommonParam>>();
            ImageQuiltyHelper.GetModelCommonParams(_receiverCard, ref modelCommonParamList);
            var info = configInfo.Value;
            var preciseLink = Common.ImageQuality.Helper.ImageEngineHelper.Is24bitLink();

            var tmpXBitData = NormalSingleton<ChipManager>.Instance.GetChipXBitData((ModuleChipType)_receiverCard.ConstData.CabinetConstructionInfo.ModuleInfos[0].DriverChipType);
            if (tmpXBitData != null)
            {
                // The chip's default gray depth is used when it says so, and the card's gray depth
                // otherwise. The gray extension bits for 60 are then added to it.
                chipEnhanceGrayDepth = (byte)(tmpXBitData.IsUseDefaultGrayDepth ? tmpXBitData.DefaultGrayDepth : _receiverCard.ConstData.CapabilityParam.GrayDepth);
            }
            param.Add("imageLink", (int?)info?.FineGrayInfo?.CollectLink ?? 0);
            param.Add("magicGraySwitch", info?.ImageQualityConfig?.IsOMagicGray);
            param.Add("enhanceGrayDepth", chipEnhanceGrayDepth + GammaOperate.GetGrayExtendBit(preciseLink, 60d));
            return param;
        }

        /// <summary>
        /// Each entry's value is its fixed value, or its range maximum for a range. OrderBy is
        /// stable, so ties keep the earlier entry: [Fixed 50, Fixed 70] gives 0, and [Fixed 50,
        /// Range 23–70, Fixed 60] gives 2. A null or empty list gives -1.
        /// </summary>
        private int FindCloest60HzCardParamIndex()
        {
            int index = -1;
            index = FrequencyDefaults?.Select((item, i) =>
            {
                return new { Value = item.FrequencyType == FrequencyTypeEnum.Fixed ? item.FixedValue : item.RangeValueMax, Index = i };
            })?.OrderBy((item) => Math.Abs(60 - item.Value))?.FirstOrDefault()?.Index ?? -1;
            return index;
        }

        /// <summary>
        /// Uses the given entry directly and returns only refresh rate and gray depth, with no
        /// visibility check and no KeyAndValue unwrapping.
        /// </summary>
        public virtual Dictionary<string, object> GetCurrentModelNCPParam(int index)
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            List<string> paramNameList = new List<string>() { "refreshRate", "grayDepth" };
            if (index < 0 || index >= CardParam.Count)
            {
                LogHelper.WriteLog(new MsgInfo()
                {
                    Caption = "获取当前模式NCP参数异常",
                    Content = $"index={index}",
                });
                return param;
            }
            foreach (var propertyInfo in CardParam[index].GetType().GetProperties())
            {
                if (!propertyInfo.IsDefined(typeof(FrequencyAttribute), false))
                {
                    continue;
                }

                FrequencyAttribute fre = System.Attribute.GetCustomAttribute(propertyInfo, typeof(FrequencyAttribute)) as FrequencyAttribute;
                if (fre == null)
                {
                    continue;
                }

                if (fre.Name.Contains("视觉刷新率"))
                {
                    param.Add("refreshRate", propertyInfo.GetValue(CardParam[index], null));
                }

                if ((fre.Name.Contains("灰度等级") || fre.Name.Contains("灰度级数")))
                {
                    param.Add("grayDepth", propertyInfo.GetValue(CardParam[index], null));
                }

                if (paramNameList.All(item => param.ContainsKey(item)))
                {
                    break;
                }
            }
            return param;
        }

        /// <summary>
        /// Acts only when the selected entry exists and is a Chip_CapabilityBase; otherwise it does
        /// nothing.
        /// </summary>
        public virtual void SetBitEighteenSwitch(bool isChecked, int value = 2)
        {
            if (CardParam == null || SelectIndex < 0 || CardParam.Count <= SelectIndex) return;

            var chipCapabilityBase = CardParam[SelectIndex] as Chip_CapabilityBase;

            chipCapabilityBase?.Set18BitSwitch(isChecked, value);
        }


    }
}
