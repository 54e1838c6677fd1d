using Newtonsoft.Json;
using Nova.Lct.Framework.Common.Log;
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipToolChainML.Commands.ML;
using SyveTra.GigabitSystem.ChipToolChainML.Commands.Shared;
using SyveTra.GigabitSystem.ChipToolChainML.Configs;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using RalsaTia;
using RalsaTia.Common;
using RalsaTia.Data;
using RalsaTia.Shell;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class MLCore
    {
        /// <summary>
        /// MultiLight扩展支持组件的一种相当于芯片版本的东西，用于适配凌微的扩展方案。
        /// 凌微的一个芯片 大多数扩展功能 是由芯片的固件版本确定的。
        /// 比如 换刷新率调主频 在V1.0中需要两段函数， 在V1.1中精简到了一个函数，又加了多一个取值表。
        /// 所以用现在的ML扩展支持组件工作的时候:
        /// 1.小程序需要弹出窗口 进行命令响应。
        /// 要求输入：目标芯片、芯片版本。 然后 切换芯片 回读扩展属性信息（前提：1.使用的ver1.0已经有这个功能 2.回读成功）。
        /// 2.小程序需要读取属性值/寄存器位值， 小程序如果故意输入 不匹配的 版本、内部属性值名，那该怎么办？ -- 预设值Exception， 然后报错。
        /// </summary>
        public const string CurrentVersion = "V1.0";

        /// <summary>
        /// 扩展属性的路径前缀和标准参数名（属性路径写作 "params_extendproperty/ScanType"）
        /// </summary>
        public const string ML_Params_ExtendPropertyDir = "params_extendproperty/";

        public const string StandardParam_ScanType = "ScanType";

        public static int SelectedChipId { get; private set; } = 0;

        private static ChipScannerConfigDataBase innerChipScannerConfigDataBase;

        public static string SelectedChipVersion { get; private set; } = CurrentVersion;

        private static IScanBoardNewCapability innerScanboardCap;

        private static int innerScanboardCapChipId;

        private static ChipDomainAutoSetFactory innerChipAutoSetFactory;

        private static ChipDomainChipProperty innerChipProperty;

        private static ScanBoardProperty m_MLScanBoardProperty = null;

        private static ScanBoardProperty m_LCTScanBoardProperty = null;

        private static readonly List<IChipDomainMLCommand> innerMLCmds = new List<IChipDomainMLCommand>()
        {
            new MLCmdUpdate18BitUI(),
            new MLCmdGetGclkInfoByPartNumPerRef(),
            new MLCmdCanManualAdjustRefreshRate(),
            new MLCmdSaveCapParameter(),
            new MLCmdUpdateCapParameter(),
            new MLCmdUpdateCap(),
        };

        private static readonly Dictionary<string, IChipDomainMLCommand> innerMLCmdMap = new Dictionary<string, IChipDomainMLCommand>();

        public static ScanBoardProperty MLScanBoardProperty
        {
            get
            {
                return m_MLScanBoardProperty;
            }
            set
            {
                m_MLScanBoardProperty = value;
            }
        }

        /// <summary>
        /// 扩展属性多语言
        /// </summary>
        public static ExtendPropLanguagePackage ExtendPropLangPackage { get; set; } = null;

        /// <summary>
        /// 发送卡版本能力多语言
        /// </summary>
        public static CapLanguagePackage CapLangPackage { get; set; } = null;

        /// <summary>
        /// 单芯片升级多语言
        /// </summary>
        public static ChipUpdateLanguagePackage ChipUpdateLangPackage { get; set; } = null;

        /// <summary>
        /// 当前控件FORM语言名
        /// </summary>
        public static string FormLanguageFileName { get; set; }


        public static ChipVersion CurrentChipVersion
        {
            get
            {
                return ChipDomainShellServices.DataAccessor.CurrentChipVersion;
            }
        }

        /// <summary>
        /// 标定后的属性
        /// </summary>
        public static SenderProperty CurrentSenderProperty { get; set; }

        public static string CurrentSelectedPortName { get; set; }

        public static ILCTServerBaseProxy CurrentServerProxy { get; set; }

        /// <summary>
        /// 这个芯片属性，仅限于UCChipBuildAutoSet内
        /// </summary>
        public static IChipDomainProperties CurrentCDP => GetChipDomainChipProperty() as IChipDomainProperties;

        public static bool IsUseDSignal { get; set; } = false;

        public static bool IsContainerInjecting(string containerName)
        {
            return ChipDomainShellServices.UIInterops.IsContainerInjecting(containerName);
        }

        public static IChipAutoSetFactory CurrentChipAutoSetFactory
        {
            get
            {
                // The factory is created lazily, but Init runs on every access of this property,
                // not just at creation.
                if (innerChipAutoSetFactory == null)
                {
                    innerChipAutoSetFactory = new ChipDomainAutoSetFactory();
                }

                innerChipAutoSetFactory.Init();

                return innerChipAutoSetFactory;
            }
        }

        public static bool IsConfigAutoAdjustRefreshRateParam { get; set; }

        public static bool IsPWMChip { get; internal set; }

        public static BackUpObject<ScanBoardProperty> ExtendPropertyBackUp { get; set; }

        public static bool IsUserConfirmEditExtendProperties { get; set; }

        /// <summary>
        /// This returns the cached factory without creating or initialising it, so it is null until
        /// the property above or SwitchChip has run.
        /// </summary>
        public static IChipAutoSetFactory GetCurrentChipAutoSetFactory()
        {
            return innerChipAutoSetFactory;
        }

        internal static bool IsChipSelected { get; private set; } = false;

        public static bool DecodeParamsValiate { get; internal set; } = true;

        public static bool IsCapParametersValidate
        {
            get
            {
                // Capability inputs count as valid only when the decode parameters and every
                // registered capability control are valid.
                return DecodeParamsValiate && CapParamsValiate;
            }
        }

        public static bool CapParamsValiate
        {
            get
            {
                return VaildPartCap.IsAllVaild();
            }
        }

        internal static DataVaildModule<Control> VaildPartCap { get; private set; } = new DataVaildModule<Control>();

        internal static DataVaildModule<Control> VaildPartExtend { get; private set; } = new DataVaildModule<Control>();

        static MLCore()
        {
            // ToDictionary throws if two commands share a Name, so command names in innerMLCmds
            // must be unique.
            innerMLCmdMap = innerMLCmds.ToDictionary(x => x.Name);

            // The "Cap" and "Ex" tags keep the capability and extend-property validation groups
            // apart within the shared validation method.
            VaildPartCap.SetVaildMethod(vInfo => ChipDomainCommonMethods.ControlDataVaildMethod(vInfo, "Cap"));
            VaildPartExtend.SetVaildMethod(vInfo => ChipDomainCommonMethods.ControlDataVaildMethod(vInfo, "Ex"));
            VaildPartCap.SetLoopMethod(ChipDomainCommonMethods.ParentPaintBorderMethod);
            VaildPartExtend.SetLoopMethod(ChipDomainCommonMethods.ParentPaintBorderMethod);
        }

        internal static void AlertCapValueChanged(IScanBoardNewCapability newCapability, float vsFreq)
        {
            CapValueChanged?.Invoke(newCapability, new SendFreqCapValueChangedEventArgs(true, vsFreq));
        }

        public static event EventHandler CapValueChanged;

        /// <summary>
        /// used by shell
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        internal static IDictionary<string, byte[]> GetRamTable(int chipId, string version)
        {
            // Virtual ids from chip groups are mapped to their actual id before the shell is asked
            // for the RAM table.
            int actualId = ChipDomainChipGroups.GetActualId(chipId);
            RamTable ramTable = ChipDomainShellServices.DataAccessor.GetRamTable(actualId, version);

            // A missing RAM table is treated as an error rather than an empty result, so callers
            // never receive an empty dictionary for an unknown chip.
            if (ramTable == null)
            {
                throw new InvalidOperationException("ram表为空 未能从芯片模型中获取到ram表");
            }

            // ToDictionary throws if two RAM items share a Name.
            return ramTable.Items.ToDictionary(x => x.Name, x => x.Buffer);
        }

        public static void SetLanguageFileName(string langFileName, string proxyLangName)
        {
            Define.LanguageFileName = langFileName;
            Define.ProxyLangName = proxyLangName;
        }

        public static void SetFont(Font font)
        {
            Define.CurrentFont = font;
        }

        public static bool LogEnabled { get; set; } = false;

        public static void StartService()
        {
            ChipDomainShellServices.Start();
            MLChipVersionsManager.LoadMLVersionList();
            MLChipVersionsManager.LoadMLChipList();
            RcfgxXmlCfgsManager.InitOldChipExtendPropXmlRules();
        }

        public static bool IsChipInChipDomainCollection(int chipId, out string errorMsg)
        {
            int actualChipId = chipId;
            // Only ids that belong to a chip group are mapped to their actual id; other ids are
            // looked up as given.
            if (ChipDomainChipGroups.Groups.Exists(x => x.Item2.Contains(chipId)))
            {
                actualChipId = ChipDomainChipGroups.GetActualId(chipId);
            }

            errorMsg = "";
            var dic = MLChipVersionsManager.AllChipReqVersions;

            if (!dic.ContainsKey(actualChipId))
            {
                errorMsg = "无效的芯片版本";
                return false;
            }

            if (!MLChipVersionsManager.IsMLVersionExist(CurrentVersion))
            {
                errorMsg = "不存在的扩展支持组件版本";
                return false;
            }

            var reqVerList = dic[actualChipId];
            // The selected version must appear among the versions this chip requires, otherwise
            // the chip is reported as unsupported.
            int indexOfCurrentMLVer = reqVerList.FindIndex(x => x.MLVersionRequired == SelectedChipVersion);

            if (indexOfCurrentMLVer == -1)
            {
                errorMsg = "选择的芯片版本不支持指定的芯片版本";
                return false;
            }

            if (indexOfCurrentMLVer > reqVerList.FindIndex(k => k.MLVersionRequired == CurrentVersion))
            {
                errorMsg = "当前芯片不支持目前的扩展支持组件版本";
                return false;
            }

            return true;
        }

        public static void SwitchChip(int chipId, string chipVersion = CurrentVersion, bool forceSwitch = false)
        {
            // Switching to the chip and version already selected does nothing unless forceSwitch
            // is set. This keeps the validation items, the factory and the default registers
            // intact on repeated calls.
            if (SelectedChipId == chipId && SelectedChipVersion == chipVersion && !forceSwitch)
            {
                return;
            }

            // The validation lists are cleared before the new chip is selected, because they hold
            // controls that belong to the previous chip's UI.
            VaildPartCap.ItemsClear();
            VaildPartExtend.ItemsClear();
            SelectedChipId = chipId;
            SelectedChipVersion = chipVersion;
            int actualChipId = ChipDomainChipGroups.GetActualId(SelectedChipId);
            // The shell must switch chips before any property or register is read below, since
            // those reads go through the current-chip accessors.
            ChipDomainShellServices.SwitchCurrentChip(actualChipId, chipVersion);
            IsPWMChip = GetChipPropertyValue<bool>("infos_base/IsPWMChip");

            // A new factory is built for every real switch, so any cached factory state from the
            // previous chip is dropped.
            innerChipAutoSetFactory = new ChipDomainAutoSetFactory();
            innerChipAutoSetFactory.Init();
            // Default registers are captured once per switch. SetChipRegisterDefaultValue and
            // GetEmptyRegistersByCurrentChipRegSize depend on this list.
            RegDefultValueList = ChipDomainShellServices.DataAccessor.GetDefaultChipRegisters(actualChipId, chipVersion).ToArrayList();
            IsChipSelected = true;
        }

        public static void ResetSelectedChipId()
        {
            SelectedChipId = 0;
        }

        /// <summary>
        /// 保存扩展属性
        /// </summary>
        public static void SaveExtendPropertyParam()
        {
            ExtendPropUIMethods.SaveDataParam();
        }

        public static IEnumerable<int> GetVaildChipTypes()
        {
            return MLChipVersionsManager.GetAllVaildChipId();
        }

        /// <summary>
        /// 判断该驱动芯片是否已经被接入支持
        /// </summary>
        /// <param name="chipId"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool GetChipName(int chipId, out string name)
        {
            name = MLChipVersionsManager.GetChipName(chipId);

            // A chip counts as supported unless the manager returns the "Unknown Chip" placeholder
            // name.
            return name != "Unknown Chip";
        }

        public static T GetChipPropertyValue<T>(string propertyRoute)
        {
            T ret = ChipDomainShellServices.DataAccessor.GetCurrentChipPropertyValue<T>(propertyRoute);
            return ret;
        }

        public static List<ushort[]> GetCurrentRegistersBuffers()
        {
            var currentRegs = ChipDomainShellServices.DataAccessor.GetCurrentChipRegisters();
            return currentRegs.ToArrayList();
        }

        public static List<ushort[]> GetNotActiveChipRegistersBuffers(int chipId)
        {
            int ID = ChipDomainChipGroups.GetActualId(chipId); 
            var currentRegs = ChipDomainShellServices.DataAccessor.GetAnotherChipRegisters(ID, SelectedChipVersion);
            return currentRegs.ToArrayList();
        }

        public static bool SetCurrentRegistersItems(byte[] data)
        {
            // The register count comes from the length of the first buffer in the current register
            // set, so this throws if the current chip has no register buffers.
            int regCount = GetCurrentRegistersBuffers()[0].Length;

            // A null or short buffer is rejected before any register is touched, so a partial
            // write never reaches the chip model.
            if (data == null || data.Length < regCount * 8)
            {
                return false;
            }

            List<HexRGBVItem> newRegs = new List<HexRGBVItem>();
            for (int i = 0; i < regCount; i++)
            {
                // Packs eight bytes per register into four little-endian ushorts, one per colour
                // plane. For example, bytes 0x34,0x12 at offsets i*8 and i*8+1 give 0x1234 for the
                // first plane. The data must hold at least regCount*8 bytes; any extra bytes are
                // ignored.
                var n = new HexRGBVItem((ushort)(data[i * 8] | (data[i * 8 + 1] << 8)),
                                        (ushort)(data[i * 8 + 2] | (data[i * 8 + 3] << 8)),
                                        (ushort)(data[i * 8 + 4] | (data[i * 8 + 5] << 8)),
                                        (ushort)(data[i * 8 + 6] | (data[i * 8 + 7] << 8)));
                newRegs.Add(n);
            }

            foreach (var v in newRegs)
            {
                ChipLog.LogDebug(string.Format("设置当前寄存器项：{0}", v));
            }

            // The whole register set is replaced at once, only after every item has been built and
            // logged.
            ChipDomainShellServices.DataAccessor.SetCurrentChipRegisters(newRegs.ToArray());
            return true;
        }

        public static TElement GetControl<TElement>(string container, string element) where TElement : Control
        {
            if (ChipDomainShellServices.UIInterops.GetUIElement(container, element, out TElement tElement))
            {
                return tElement;
            }

            return null;
        }

        public static void SetChipPropertyValue(string route, object value)
        {
            ChipDomainShellServices.DataAccessor.SetCurrentChipPropertyValue<object>(context =>
             {
                 context.Route = route;
                 context.Value = value;
             });
        }

        public static byte GetChipPropertyValue(string route)
        {
            return ChipDomainShellServices.DataAccessor.GetCurrentChipPropertyValue<byte>(route);
        }

        public static T GetNotActiveChipPropertyValue<T>(int chipId, string route)
        {
            int ID = ChipDomainChipGroups.GetActualId(chipId);
            return ChipDomainShellServices.DataAccessor.GetAnotherChipPropertyDefaultValue<T>(ID, SelectedChipVersion, route);
        }

        public static object GetNotActiveRouteValueAnonymous(int chipId, string route)
        {
            int ID = ChipDomainChipGroups.GetActualId(chipId);
            return ChipDomainShellServices.DataAccessor.GetAnotherChipPropertyAnonymous(ID, SelectedChipVersion, route);
        }

        public static object GetCurrentRouteValueAnonymous(string route)
        {
            return ChipDomainShellServices.DataAccessor.GetCurrentChipPropertyAnonymous(route);
        }

        public static List<ushort[]> RegDefultValueList = new List<ushort[]>();

        public static ChipBaseExtendPropey GetChipDomainChipProperty()
        {
           
            // The cached property is rebuilt whenever the selected chip id no longer matches its
            // chip type, so a chip switch never returns the previous chip's property.
            if (innerChipProperty == null || innerChipProperty.ChipType != (ChipType)SelectedChipId)
            {
                innerChipProperty = new ChipDomainChipProperty();
            }

            return innerChipProperty;
        }

#if SCANNER_PROPERTY_ACCESSOR_025
        // Takes 025's ScannerPropertyAccessor, which is not in the build (025 is not built yet), and
        // nothing in the tree calls it: built once 387 references 025 and defines this symbol.
        public static void PointDistributeProcess(ScannerPropertyAccessor scanBdPropAccessor)
        {
            if (scanBdPropAccessor.ScanBoardProp.ChipPropey is ChipDomainChipProperty)
            {
                ChipDomainChipProperty cdp = scanBdPropAccessor.ScanBoardProp.ChipPropey as ChipDomainChipProperty;

                // Scan board values are copied into the chip model only when the step-1 auto-set
                // flag is on; otherwise the chip model is left unchanged.
                if(cdp.IsAutoSetStep1ChipDomainObjAddr1B)
                {
                    SetChipPropertyValue("params_extendproperty/ScanType", (byte)scanBdPropAccessor.ScanBoardProp.StandardLedModuleProp.ScanType);
                    SetChipPropertyValue("params_extendproperty/GclkFreqP", scanBdPropAccessor.ScanBoardProp.GclkFreqP);
                    SetChipPropertyValue("params_extendproperty/GclkFreqM", scanBdPropAccessor.ScanBoardProp.GclkFreqM);
                    SetChipPropertyValue("params_extendproperty/GclkFreqN", scanBdPropAccessor.ScanBoardProp.GclkFreqN);
                    SetChipPropertyValue("params_extendproperty/SubFields", scanBdPropAccessor.ScanBoardProp.SubFields);
                    SetChipPropertyValue("params_extendproperty/Refresh", scanBdPropAccessor.ScanBoardProp.RefNumPerVs);
                }
            }
        }
#endif

        public static IScanBoardNewCapability GetChipDomainCapability()
        {         
            // The capability cache is tied to the chip id it was built for. Calling
            // GetChipDomainChipProperty here can also refresh that property as a side effect.
            if (innerScanboardCap == null || innerScanboardCapChipId != SelectedChipId || GetChipDomainChipProperty().ChipType != (ChipType)SelectedChipId)
            {
                innerScanboardCap = new ChipDomainNewCapability(SelectedChipId);
                innerScanboardCapChipId = SelectedChipId;
            }

            return innerScanboardCap;
        }

        /// <summary>
        /// 去应用程序取回一个芯片配置数据的会话窗口(对于多芯片不同方案而言，每个通讯码的解码算法可以通过创建不同的芯片实现类来达成)
        /// </summary>
        /// <returns></returns>
        public static ChipScannerConfigDataBase GetChipDomainScannerConfigData()
        {
            // The scanner config cache is replaced when the cached chip property's type differs
            // from the selected chip, one of the capability cache's checks.
            if (innerChipScannerConfigDataBase == null || GetChipDomainChipProperty().ChipType != (ChipType)SelectedChipId)
            {
                innerChipScannerConfigDataBase = new ChipDomainScanConfigData();
            }
            
            return innerChipScannerConfigDataBase;
        }

        public static IChipDomainMLCommand GetMLCommand(string cmdName)
        {
            // An unknown command name returns null rather than throwing.
            if (innerMLCmdMap.ContainsKey(cmdName))
            {
                return innerMLCmdMap[cmdName];
            }

            return null;
        }

        public static int GetVirtualChipId(SyveTra.GigabitSystem.Common.ChipType driverType, byte driverTypePro)
        {
            return ChipDomainChipGroups.GetVirtualId(driverType, driverTypePro);
        }

        public static int GetChipIndex(Common.ChipType originChipType)
        {
            return ChipDomainChipGroups.GetChipIndex(originChipType);
        }

        public static ushort GetRegValue(int regIndex, string regName, int beginIndex,int endIndex)
        {
            ushort regValue = ChipDomainShellServices.DataAccessor.GetCurrentChipRegisterValue<ushort>(context =>
             {
                 context.RegIndex = regIndex;
                 context.Index1 = beginIndex;
                 context.Index2 = endIndex;
                 context.RegName = regName;
             });
            return regValue;
        }

        public static ushort GetRegValueNotActive(int chipId, int regIndex, string regName, int beginIndex, int endIndex)
        {
            string version = SelectedChipVersion;
            int ID = ChipDomainChipGroups.GetActualId(chipId);
            ushort regValue = ChipDomainShellServices.DataAccessor.GetAnotherChipRegisterValue(ID, version, context =>
            {
                context.RegIndex = regIndex;
                context.Index1 = beginIndex;
                context.Index2 = endIndex;
                context.RegName = regName;
            });
            return regValue;
        }

        public static void ExtendPropRevertToLastRecord()
        {
            var lastReg = MLHistories.ExtendPropertiesLastRegRecord;

            ChipDomainShellServices.DataAccessor.SetCurrentChipRegisters(lastReg);
        }

        public static void ApplyExtendPropertiesMethod(ScanBoardProperty obj)
        {
            // Ordinary UI data is saved into the chip model first, so the reads below see the
            // values just edited.
            ExtendPropUIMethods.SaveOrdinaryDataToChipModel();
            // ScanType is read as an int and parsed through its text form. A number with no
            // matching enum member still parses, into an undefined value.
            MLScanBoardProperty.StandardLedModuleProp.ScanType = (ScanType)Enum.Parse(typeof(ScanType), $"{GetChipPropertyValue<int>("params_extendproperty/ScanType")}");
            MLScanBoardProperty.GclkFreqP = GetChipPropertyValue<byte>("params_extendproperty/GclkFreqP");
            MLScanBoardProperty.GclkFreqM = GetChipPropertyValue<byte>("params_extendproperty/GclkFreqM");
            MLScanBoardProperty.GclkFreqN = GetChipPropertyValue<byte>("params_extendproperty/GclkFreqN");
            MLScanBoardProperty.RefNumPerVs = GetChipPropertyValue<byte>("params_extendproperty/Refresh");
            MLScanBoardProperty.SubFields = GetChipPropertyValue<int>("params_extendproperty/SubFields");
        }
        
        public static void SetChipRegisterDefaultValue()
        {
            var buffers = RegDefultValueList;
            // RegDefultValueList must hold at least four buffers of equal length. It is filled by
            // SwitchChip, so calling this before any chip has been switched throws on the empty
            // list.
            int regCount = buffers[0].Length;
            byte[] registers = new byte[regCount * 8];

            for (int i = 0; i < regCount; i++)
            {
                // This is the inverse of the packing in SetCurrentRegistersItems: each ushort of
                // buffers 0 to 3 is split into a low byte and a high byte, so default values
                // round-trip unchanged. For example, 0x1234 becomes 0x34 then 0x12.
                registers[i * 8] = (byte)buffers[0][i];
                registers[i * 8 + 1] = (byte)(buffers[0][i] >> 8);
                registers[i * 8 + 2] = (byte)buffers[1][i];
                registers[i * 8 + 3] = (byte)(buffers[1][i] >> 8);
                registers[i * 8 + 4] = (byte)buffers[2][i];
                registers[i * 8 + 5] = (byte)(buffers[2][i] >> 8);
                registers[i * 8 + 6] = (byte)buffers[3][i];
                registers[i * 8 + 7] = (byte)(buffers[3][i] >> 8);
            }

            SetCurrentRegistersItems(registers);
        }

        public static byte[] GetEmptyRegistersByCurrentChipRegSize()
        {
            var buffers = RegDefultValueList;
            // The size follows the same eight-bytes-per-register layout as
            // SetCurrentRegistersItems, so a caller can fill this array and pass it back. It
            // throws when no chip has been switched yet.
            int regCount = buffers[0].Length;
            return new byte[regCount * 8];
        }

        public static ChipBaseExtendPropey GetNewChipDomainProperty()
        {
            // Unlike GetChipDomainChipProperty, this always replaces the cached property and
            // resets its registers to defaults.
            innerChipProperty = new ChipDomainChipProperty();
            innerChipProperty.SetChipRegisterDefaultValue();
            return innerChipProperty;
        }
    }

    public static class MLEntries
    {
        private static bool isInit = false;

        public static void Init()
        {
            // Init runs once per process. Later calls return before any handler or service is
            // registered again.
            if (isInit)
            {
                return;
            }

            // The data supports are replaced only when they are not already the ML implementation.
            if (!(ChipDomainDIPSupports.DIPSupports is MLChipDomainDataSupports))
            {
                ChipDomainDIPSupports.DIPSupports = new MLChipDomainDataSupports();
            }

            ChipDomainShellServices.AddChipDomainMessageHandler(RecvivedDomainMessage);
            ChipDomainShellServices.UseSharedResource(null);
            ChipDomainShellServices.UseResource(null);
            ChipDomainShellServices.UseGlobalSetting(settings =>
            {
                // Route accessor exceptions are turned off globally for the chip domain.
                settings.RouteAccessorExceptionEnabled = false;
            });
            ChipDomainShellServices.UseUIEngine(context =>
            {
                context.RegistUIEngineConstructorRule<UIEngineConfigs>();
            });
            ChipDomainShellServices.UseSharedUICommands(new MLUICommands());
            ChipDomainShellServices.UseChipPropertyInterops(context =>
            {
                ICN2055SpeDataInterops.Apply(context);
            });
            // Services start last, after the handlers, resources, UI engine and interops are
            // configured.
            MLCore.StartService();

            isInit = true;
        }

        private static void RecvivedDomainMessage(CommonMessage msg)
        {
            ChipLog.LogDebug(msg.Message);
        }

        private static bool SetGamma(RalsaTia.Data.Gamma gamma)
        {
            return true;
        }

        private static bool GetGamma(out RalsaTia.Data.Gamma gamma, decimal[] parameters)
        {
            gamma = new Gamma();
            return true;
        }
    }

    public static class MLUISupports
	{
        private static readonly Dictionary<string, UserControl> _OverloadMap = new Dictionary<string, UserControl>();
		public static ChipControlFactory ChipContainerControlsFactory { get { return ChipControlFactory.Instance; } }

        /// <summary>
        /// Saving under an existing name replaces the stored control; the earlier one is not
        /// disposed here.
        /// </summary>
        public static void SaveOverload(string ovName, UserControl overload)
        {
            if(_OverloadMap.ContainsKey(ovName))
            {
                _OverloadMap[ovName] = overload;
            }
            else
            {
                _OverloadMap.Add(ovName, overload);
            }
                
        }

        /// <summary>
        /// overload is null whenever false is returned.
        /// </summary>
        public static bool LoadOverload(string ovName, out UserControl overload)
        {
            overload = null;

            if (_OverloadMap.ContainsKey(ovName))
            {
                overload = _OverloadMap[ovName];
                return true;
            }

            return false;
        }
	}
}
