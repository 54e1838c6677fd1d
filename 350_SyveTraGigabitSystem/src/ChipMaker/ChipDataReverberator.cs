/*
 * Finds chip plug-in assemblies in the ChipLib folder under the application startup path. From
 * each assembly it creates one object for each of seven chip base classes it finds, and stores the
 * objects in per-kind lists. The public lookup methods search those lists by chip type, by chip
 * type plus library version, or by decode type. The constructor first scans the general chip DLLs,
 * leaving out tool-chain middleware and cabinet-tool DLLs. It then loads a single cabinet-tool
 * DLL, whose types are instantiated once for every chip model in
 * ChipConfigHelper.CabinetToolDriveChip and tagged with that model's chip type. Both passes also
 * write chip names into ChipTypeHelper.ChipDic2Byte, indexed by the chip type's integer value.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.Common.Chip;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    /// All loading happens in the constructor, so the lists are complete once construction returns.
    /// No shown method adds to them later, but GetChipInfoBaseList hands out the live list itself.
    /// </summary>
    class ChipDataReverberator
    {
        #region 成员

        /// <summary>
        /// Substring used by the first pass to skip cabinet-tool DLLs, because LoadCabinetToolChips
        /// loads those separately and tags them per chip model.
        /// </summary>
        private const string CABINETTOOL = "CabinetTool";

        /// <summary>
        /// Search pattern for the cabinet-tool pass. Any file it matches also matches CHIPDLL,
        /// which is why the first pass has to exclude such files by name.
        /// </summary>
        private const string CABINETTOOLCHIPDLL = "*CabinetToolChip*.dll";
        //中间件dll
        public static readonly string[] ChipToolChainReferences = new string[]
        {
            "SyveTra.ChipGroupManager.dll",
            "RalsaTia.Core.dll"
            , "SyveTra.ChipToolChainML.dll", "SyveTra.ChipToolChainDIP.dll"
        };
        /// <summary>
        /// Matches any DLL with "Chip" in its name, including the middleware listed above. The
        /// first pass removes those by filename suffix before loading types.
        /// </summary>
        private const string CHIPDLL = "*Chip*.dll";

        //用于可以进行扩展的属性类
        private List<ChipBaseExtendPropey> _exportChiplibList = new List<ChipBaseExtendPropey>();

        //芯片的属性类
        private List<ChipInfoBase> _chipInfoBaseList = new List<ChipInfoBase>();

        //芯片的自动设置类接口
        private List<ChipAutoSetFactoryBase> _chipAutoSetFactoryBaseList = new List<ChipAutoSetFactoryBase>();

        //芯片的配置扫描参数类
        private List<ChipScannerConfigDataBase> _chipScannerConfigDataBaseList = new List<ChipScannerConfigDataBase>();

        //芯片的解码配置文件
        private List<DecodeChipParamBase> _decodeChipParamBaseList = new List<DecodeChipParamBase>();

        //芯片自动调刷新率的参数类
        private List<ChipAutoAdjustRefreshRateParamBase> _chipAutoRefreshRateParamBaseList = new List<ChipAutoAdjustRefreshRateParamBase>();

        //芯片的特殊IC参数类
        private List<ChipSpecialICDataBase> _chipSpecialICBaseList = new List<ChipSpecialICDataBase>();

        #endregion

        #region 构造

        /// <summary>
        /// Runs the general chip pass first and the cabinet-tool pass second, so both sets end up
        /// in the same lists. A failure inside one assembly is logged and that file is skipped. A
        /// failure of the whole directory scan is also logged, and the cabinet-tool pass still runs
        /// afterwards.
        /// </summary>
        public ChipDataReverberator()
        {
            // Both passes read from this same folder. The path is built from
            // Application.StartupPath, not the current working directory.
            var currentPath = Application.StartupPath + "\\" + "ChipLib";
            try
            {
                //目录列表框
                DirectoryCatalog directoryCatalog = new DirectoryCatalog(currentPath, CHIPDLL);

                // A file is kept only if its path ends with none of the middleware names and
                // contains no "CabinetTool". For example, a path ending in
                // SyveTra.ChipToolChainDIP.dll is dropped by the suffix test, and any file named
                // with CabinetTool is dropped by the substring test.
                directoryCatalog.LoadedFiles.Where(x => !ChipToolChainReferences.Any(k => x.EndsWith(k))
                    && !x.Contains(CABINETTOOL))
                    .ToList()
                    .ForEach(r =>
                    {
                        // FirstOrDefault takes the first matching type in GetTypes order, so each
                        // assembly adds at most one instance per kind. If GetTypes or a
                        // constructor throws, the catch logs the error and moves on to the next
                        // file. Instances created for that file before the exception stay in the
                        // lists.
                        try
                        {
                            //位于目录的Chip dllType
                            List<Type> typeList = Assembly.LoadFrom(r).GetTypes().ToList();

                            //1,芯片的属性文件
                            Type propeyType = typeList.FirstOrDefault(m => typeof(ChipInfoBase).IsAssignableFrom(m));

                            //2,芯片可扩展关联属性文件
                            Type exportChiplibPrototype = typeList.FirstOrDefault(m =>
                                typeof(ChipBaseExtendPropey).IsAssignableFrom(m)
                                && (m.IsDefined(typeof(NeedReflectAttribute), false)
                                || m.IsDefined(typeof(System.ComponentModel.Composition.ExportAttribute), false)));

                            //3,芯片的自动设置类
                            var autoSetFactoryBasePrototypType = typeList.FirstOrDefault(m => typeof(ChipAutoSetFactoryBase).IsAssignableFrom(m));

                            //4,芯片的配置扫描参数类
                            var chipScannerPrototypType = typeList.FirstOrDefault(m => typeof(ChipScannerConfigDataBase).IsAssignableFrom(m));

                            //5,芯片的刷新率类
                            var autoAdjustRefreshRateValuePrototypType = typeList.FirstOrDefault(m => typeof(ChipAutoAdjustRefreshRateParamBase).IsAssignableFrom(m));
                            
                            //6,芯片数据包解码类
                            var chipDecodeDataParamBasePrototypType = typeList.FirstOrDefault(m => typeof(DecodeChipParamBase).IsAssignableFrom(m));

                            //7,芯片的特殊IC类 
                            var specialICDataBasePrototypType = typeList.FirstOrDefault(m => typeof(ChipSpecialICDataBase).IsAssignableFrom(m));

                            // Declared outside the if block so the name-table step at the end of
                            // this file's processing can read its ChipType and ChipName.
                            ChipInfoBase chipInfoBase = null;
                            //1,芯片的属性文件枚举
                            if (propeyType != null)
                            {
                                // Activator.CreateInstance needs a public parameterless
                                // constructor. If it throws, the per-file catch below handles it.
                                chipInfoBase = (ChipInfoBase)Activator.CreateInstance(propeyType);
                                _chipInfoBaseList.Add(chipInfoBase);
                            }

                            //2,芯片可扩展关联属性文件枚举
                            if (exportChiplibPrototype != null)
                            {
                                // The extend property type also had to carry NeedReflectAttribute
                                // or MEF's ExportAttribute to be chosen. Without one of those
                                // attributes, nothing of this kind is registered for the assembly.
                                _exportChiplibList.Add((ChipBaseExtendPropey)Activator.CreateInstance(exportChiplibPrototype));
                            }

                            //3,芯片的自动设置类枚举
                            if (autoSetFactoryBasePrototypType != null)
                            {
                                _chipAutoSetFactoryBaseList.Add((ChipAutoSetFactoryBase)Activator.CreateInstance(autoSetFactoryBasePrototypType));
                            }

                            //4,芯片的配置扫描参数类枚举
                            if (chipScannerPrototypType != null)
                            {
                                _chipScannerConfigDataBaseList.Add((ChipScannerConfigDataBase)Activator.CreateInstance(chipScannerPrototypType));
                            }

                            //5,芯片的调整刷新参数类枚举
                            if (autoAdjustRefreshRateValuePrototypType != null)
                            {
                                _chipAutoRefreshRateParamBaseList.Add((ChipAutoAdjustRefreshRateParamBase)Activator.CreateInstance(autoAdjustRefreshRateValuePrototypType));
                            }

                            //6,芯片数据包解码类枚举
                            if (chipDecodeDataParamBasePrototypType != null)
                            {
                                _decodeChipParamBaseList.Add((DecodeChipParamBase)Activator.CreateInstance(chipDecodeDataParamBasePrototypType));
                            }

                            //7,芯片的特殊IC类枚举
                            if (specialICDataBasePrototypType != null)
                            {
                                _chipSpecialICBaseList.Add((ChipSpecialICDataBase)Activator.CreateInstance(specialICDataBasePrototypType));
                            }
                         
                            //数组下表对应对应芯片，方便快捷查找
                            if (chipInfoBase != null && chipInfoBase.ChipType > ChipType.Unknown)
                            {
                                // Only chip types greater than ChipType.Unknown are written. The
                                // name is stored at the slot given by the chip type's integer
                                // value, so a chip whose type casts to 7 puts its ChipName in slot
                                // 7. A later assembly with the same chip type overwrites that
                                // slot.
                                ChipTypeHelper.ChipDic2Byte[(int)chipInfoBase.ChipType] = chipInfoBase.ChipName;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Per-file errors only log the message text, and the loop continues
                            // with the next file.
                            SystemLogCtrl.Error(string.Format("ChipReverberator Composite chip data failure : {0}", ex.Message.ToString()));
                        }
                      
                    });
            }
            catch (Exception ex)
            {
                // Reached when the catalog or the file filtering fails as a whole. Nothing from
                // the general pass is registered after that point, but the constructor still goes
                // on to the cabinet-tool pass.
                SystemLogCtrl.Error(string.Format("ChipReverberator Composite chip data failure : {0}", ex.Message.ToString()));
            }
            //加载机柜工具芯片
            LoadCabinetToolChips();
        }

        /// <summary>
        /// 加载机柜工具芯片
        /// </summary>
        private void LoadCabinetToolChips()
        {
            // Same ChipLib folder as the general pass, now searched with the CabinetToolChip
            // pattern.
            var currentPath = Application.StartupPath + "\\" + "ChipLib";

            try
            {
                //目录列表框
                DirectoryCatalog directoryCatalog = new DirectoryCatalog(currentPath, CABINETTOOLCHIPDLL);

                // With no cabinet-tool DLL present, the method returns before
                // ChipConfigHelper.GetChipsUsed is called.
                if (directoryCatalog.LoadedFiles.Count == 0)
                {
                    return;
                }

                // Only the first matched file is reflected over; any further CabinetToolChip DLLs
                // are ignored.
                var assemblyFile = directoryCatalog.LoadedFiles[0];//只支持一个芯片dll

                // Runs before ReverberatorCTChips reads ChipConfigHelper.CabinetToolDriveChip, so
                // that call comes first.
                ChipConfigHelper.GetChipsUsed(false);

                // Creates one set of instances from the cabinet-tool assembly for every chip model
                // in the config.
                ReverberatorCTChips(assemblyFile);
            }
            catch (Exception ex)
            {
                // ReverberatorCTChips has no catch of its own. An exception partway through its
                // loop ends up here, so models handled before the failure stay registered and
                // later ones are skipped.
                SystemLogCtrl.Error(string.Format("ChipReverberator Composite chip data failure : {0}", ex.Message.ToString()));
            }
        }

        /// <summary>
        /// 反射机柜工具可驱动芯片
        /// </summary>
        /// <param name="assemblyFile"></param>
        private void ReverberatorCTChips(string assemblyFile)
        {
            //加载所有机柜工具可驱动的芯片，命名方式为:CabinetToolChip
            foreach (var chipModel in ChipConfigHelper.CabinetToolDriveChip)
            {
                //位于目录的Chip dllType
                List<Type> typeList = Assembly.LoadFrom(assemblyFile).GetTypes().ToList();

                //1,芯片的属性文件
                Type propeyType = typeList.FirstOrDefault(m => typeof(ChipInfoBase).IsAssignableFrom(m));

                //2,芯片可扩展关联属性文件
                Type exportChiplibPrototype = typeList.FirstOrDefault(m =>
                    typeof(ChipBaseExtendPropey).IsAssignableFrom(m)
                    && (m.IsDefined(typeof(NeedReflectAttribute), false)
                    || m.IsDefined(typeof(System.ComponentModel.Composition.ExportAttribute), false)));

                //3,芯片的自动设置类
                var autoSetFactoryBasePrototypType = typeList.FirstOrDefault(m => typeof(ChipAutoSetFactoryBase).IsAssignableFrom(m));

                //4,芯片的配置扫描参数类
                var chipScannerPrototypType = typeList.FirstOrDefault(m => typeof(ChipScannerConfigDataBase).IsAssignableFrom(m));

                //5,芯片的刷新率类
                var autoAdjustRefreshRateValuePrototypType = typeList.FirstOrDefault(m => typeof(ChipAutoAdjustRefreshRateParamBase).IsAssignableFrom(m));

                //6,芯片数据包解码类
                var chipDecodeDataParamBasePrototypType = typeList.FirstOrDefault(m => typeof(DecodeChipParamBase).IsAssignableFrom(m));

                //7,芯片的特殊IC类 
                var specialICDataBasePrototypType = typeList.FirstOrDefault(m => typeof(ChipSpecialICDataBase).IsAssignableFrom(m));

                // The chip type is built from the model's MainID and its IsCabinetToolChip flag.
                // Its integer value is the index into the name table.
                ChipType chipType = new ChipType(chipModel.MainID, Convert.ToBoolean(chipModel.IsCabinetToolChip));
                // The name goes into the table before the instances are created, so it is in place
                // ahead of the ChipTypeHelper.ChipName lookup below.
                ChipTypeHelper.ChipDic2Byte[(int)chipType] = chipModel.Text;

                //1,芯片的属性文件枚举
                if (propeyType != null)
                {
                    // Every chip model gets its own new instance of the same class. ChipType and
                    // ChipName are then overwritten so that lookups by this model's chip type find
                    // it.
                    ChipInfoBase chipInfoBase = (ChipInfoBase)Activator.CreateInstance(propeyType);
                    if (chipInfoBase != null)
                    {
                        chipInfoBase.ChipType = chipType;
                        chipInfoBase.ChipName = ChipTypeHelper.ChipName(chipType);
                    }
                    // Added after the tagging above. Each model therefore adds one more
                    // ChipInfoBase entry that differs from the others only in type and name.
                    _chipInfoBaseList.Add(chipInfoBase);
                }

                //2,芯片可扩展关联属性文件枚举
                if (exportChiplibPrototype != null)
                {
                    // Each model gets its own ChipBaseExtendPropey tagged with its chip type. As a
                    // result, GetExtendPropertyTypeList can list the same class once per model.
                    ChipBaseExtendPropey chipBaseExtendPropey = (ChipBaseExtendPropey)Activator.CreateInstance(exportChiplibPrototype);
                    if (chipBaseExtendPropey != null)
                    {
                        chipBaseExtendPropey.ChipType = chipType;
                    }
                    _exportChiplibList.Add(chipBaseExtendPropey);
                }

                //3,芯片的自动设置类枚举
                if (autoSetFactoryBasePrototypType != null)
                {
                    // Tagged with the model's chip type so GetChipAutoSetFactoryBase can find it
                    // by type.
                    ChipAutoSetFactoryBase chipAutoSetFactoryBase = (ChipAutoSetFactoryBase)Activator.CreateInstance(autoSetFactoryBasePrototypType);
                    if (chipAutoSetFactoryBase != null)
                    {
                        chipAutoSetFactoryBase.ChipType = chipType;
                    }
                    _chipAutoSetFactoryBaseList.Add(chipAutoSetFactoryBase);
                }

                //4,芯片的配置扫描参数类枚举
                if (chipScannerPrototypType != null)
                {
                    // Tagged with the model's chip type so GetChipScannerConfigDataBase can find
                    // it by type.
                    var chipScann = (ChipScannerConfigDataBase)Activator.CreateInstance(chipScannerPrototypType);
                    if (chipScann != null)
                    {
                        chipScann.ChipType = chipType;
                    }
                    _chipScannerConfigDataBaseList.Add(chipScann);
                }

                //5,芯片的调整刷新参数类枚举
                if (autoAdjustRefreshRateValuePrototypType != null)
                {
                    // Added as constructed, with no chip type assigned here. Any chip type it has
                    // comes from the class itself.
                    _chipAutoRefreshRateParamBaseList.Add((ChipAutoAdjustRefreshRateParamBase)Activator.CreateInstance(autoAdjustRefreshRateValuePrototypType));
                }

                //6,芯片数据包解码类枚举
                if (chipDecodeDataParamBasePrototypType != null)
                {
                    // Also added untagged. Decode lookups match on DecodeChipType, not chip type.
                    _decodeChipParamBaseList.Add((DecodeChipParamBase)Activator.CreateInstance(chipDecodeDataParamBasePrototypType));
                }

                //7,芯片的特殊IC类枚举
                if (specialICDataBasePrototypType != null)
                {
                    // Tagged with the model's chip type so GetChipSpecialICDataBase can find it by
                    // type.
                    var scanIcData = (ChipSpecialICDataBase)Activator.CreateInstance(specialICDataBasePrototypType);
                    if (scanIcData != null)
                    {
                        scanIcData.ChipType = chipType;
                    }
                    _chipSpecialICBaseList.Add(scanIcData);
                }
            }
        }

        #endregion

        #region 公共方法

        #region 新的扫描配置属性（增加版本号）

        /// <summary>
        /// 根据芯片类型生成新的扫描配置属性（增加版本号）
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ScanBoardProperty GetNewScanBoardProperty(ChipType chipType)
        {
            // A chip type with no registered extend property gets a null ChipPropey. The nested
            // initializer sets DriverChipType on the StandardLedModuleProp instance created by the
            // ScanBoardProperty constructor, so that instance must not be null.
            return new ScanBoardProperty
                       {
                           StandardLedModuleProp =
                               {
                                   DriverChipType = chipType
                               },

                           ChipPropey = GetExtendProperty(chipType)
                       };

        }

        /// <summary>
        /// 根据芯片类型，芯片库版本生成新的扫描配置属性（增加版本号）
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ScanBoardProperty GetNewScanBoardProperty(ChipType chipType, byte chipLibVersion)
        {
            // Same as the one-argument overload, but the extend property must also match
            // chipLibVersion; with no match null is returned.
            var chipPropey = GetExtendProperty(chipType, chipLibVersion);
            // When no extend property matches both the type and the version, no ScanBoardProperty
            // is built at all.
            if (chipPropey == null)
            {
                return null;
            }
            return new ScanBoardProperty
            {
                StandardLedModuleProp =
                    {
                        DriverChipType = chipType
                    },

                ChipPropey = chipPropey
            };

        }

        #endregion

        #region 芯片的属性引用（增加版本号）

        /// <summary>
        /// 根据芯片类型返回芯片的属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipInfoBase GetChipInfo(ChipType chipType)
        {
            if (_chipInfoBaseList == null)
            {
                return null;
            }
            // List.Find returns the first entry whose ChipType equals the argument, or null. The
            // result is the stored instance, not a copy, so any change a caller makes is seen by
            // every later lookup.
            return _chipInfoBaseList.Find(s => s.ChipType == chipType);
        }

        /// <summary>
        /// 根据芯片类型，芯片库版本返回芯片的属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVersion)
        {
            if (_chipInfoBaseList == null)
            {
                return null;
            }
            // Both the chip type and ChipLibVersion must match. The same chip type with another
            // version returns null.
            return _chipInfoBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
        }

        #endregion

        #region 芯片的可扩展属性引用（增加版本号）

        /// <summary>
        /// 根据芯片类型返回可扩展关联属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipBaseExtendPropey GetExtendProperty(ChipType chipType)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }

            // Takes the first registered extend property for this chip type.
            var tempResult = _exportChiplibList.Find(s => s.ChipType == chipType);

            if (tempResult != null)
            {
                // Returns a clone, so callers can edit the returned property without changing the
                // registered instance that later lookups copy from.
                return (ChipBaseExtendPropey)tempResult.Clone();
            }
            return null;
        }

        /// <summary>
        /// 返回所有可扩展关联属性的类型
        /// </summary>
        /// <returns></returns>
        public List<Type> GetExtendPropertyTypeList()
        {
            // Returns one entry per registered instance, so classes shared by several cabinet-tool
            // models appear more than once.
            return _exportChiplibList.Select(r => r.GetType()).ToList();
        }

        /// <summary>
        /// 根据芯片类型，芯片库版本返回可扩展关联属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ChipBaseExtendPropey GetExtendProperty(ChipType chipType, byte chipLibVersion)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }

            // Matches only when both the chip type and ChipLibVersion are equal. The match is
            // cloned below like the single-key overload.
            var tempResult = _exportChiplibList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);

            if (tempResult != null)
            {
                return (ChipBaseExtendPropey)tempResult.Clone();
            }
            return null;
        }

        #endregion

        #region 芯片的自动设置属性（增加版本号）

        /// <summary>
        /// 根据芯片类型返回芯片自动设置关联属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // Returns the shared stored instance rather than a clone.
            var chipAutoSetFactoryBase = _chipAutoSetFactoryBaseList.Find(s => s.ChipType == chipType);
            return chipAutoSetFactoryBase;
        }

        /// <summary>
        /// 根据芯片类型，芯片库版本返回芯片自动设置关联属性引用
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType, byte chipLibVersion)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // Requires both the chip type and library version to match. The result is the shared
            // instance.
            var chipAutoSetFactoryBase = _chipAutoSetFactoryBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
            return chipAutoSetFactoryBase;
        }

        #endregion

        #region 芯片的配置扫描参数属性（增加版本号）

        /// <summary>
        /// 根据芯片类型返回芯片配置扫描参数类
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType)
        {
            if (_chipScannerConfigDataBaseList == null)
            {
                return null;
            }

            // Returns the first match, the same instance held in the list.
            var configDataBase = _chipScannerConfigDataBaseList.Find(s => s.ChipType == chipType);
            return configDataBase;
        }

        /// <summary>
        /// 根据芯片类型，芯片库版本返回芯片配置扫描参数类
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType, byte chipLibVersion)
        {
            if (_chipScannerConfigDataBaseList == null)
            {
                return null;
            }

            // The version must match exactly. The returned object is shared.
            var configDataBase = _chipScannerConfigDataBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
            return configDataBase;
        }

        #endregion

        #region 芯片的解码配置文件

        /// <summary>
        /// 根据解码类型返回芯片的解码配置
        /// </summary>
        /// <param name="decode"></param>
        /// <returns></returns>
        public DecodeChipParamBase GetDecodeChipParamBase(DecodeType decode)
        {
            if (_decodeChipParamBaseList == null)
            {
                return null;
            }
            // Looked up by decode type instead of chip type. The first match wins, and a clone is
            // returned below.
            var chipAutoSetFactoryBase = _decodeChipParamBaseList.Find(s => s.DecodeChipType == decode);
            if (chipAutoSetFactoryBase != null)
            {
                return (DecodeChipParamBase)chipAutoSetFactoryBase.Clone();
            }
            return null;
        }

        #endregion

        #region 芯片自动调刷新率的参数类（增加版本号）

        /// <summary>
        /// 根据芯片类型返回芯片自动调刷新率的参数类
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamBase(ChipType chipType)
        {
            if (_chipAutoRefreshRateParamBaseList == null)
            {
                return null;
            }
            // The first entry with this chip type is cloned before being returned, so callers get
            // their own copy.
            var chipAutoSetFactoryBase = _chipAutoRefreshRateParamBaseList.Find(s => s.ChipType == chipType);
            if (chipAutoSetFactoryBase != null)
            {
                return (ChipAutoAdjustRefreshRateParamBase)chipAutoSetFactoryBase.Clone();
            }
            return null;

        }

        /// <summary>
        /// 根据芯片类型，芯片库版本返回芯片自动调刷新率的参数类
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamBase(ChipType chipType, byte chipLibVersion)
        {
            if (_chipAutoRefreshRateParamBaseList == null)
            {
                return null;
            }
            // Both keys must match. A matching entry is cloned before being returned.
            var chipAutoSetFactoryBase = _chipAutoRefreshRateParamBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
            if (chipAutoSetFactoryBase != null)
            {
                return (ChipAutoAdjustRefreshRateParamBase)chipAutoSetFactoryBase.Clone();
            }
            return null;

        }

        #endregion

        #region 芯片的特殊IC类

        /// <summary>
        /// 根据芯片类型返芯片的特殊IC类
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public ChipSpecialICDataBase GetChipSpecialICDataBase(ChipType chipType)
        {
            if (_chipSpecialICBaseList == null)
            {
                return null;
            }

            // Returns the shared instance, or null when no entry has this chip type.
            var specialIC = _chipSpecialICBaseList.Find(s => s.ChipType == chipType);
            return specialIC;
        }
        #endregion

        #region 枚举获取芯片的属性文件
        /// <summary>
        /// 枚举获取芯片的属性文件
        /// </summary>
        public List<ChipInfoBase> GetChipInfoBaseList()
        {
            // This is the live list, so adding or removing entries changes what GetChipInfo finds.
            return _chipInfoBaseList;
        }
        #endregion

        /// <summary>
        /// Collects every chip type whose matching ChipType field carries OneByteChipAttribute. The
        /// result is built fresh from ChipTypeHelper.GetValues and does not use the loaded lists.
        /// </summary>
        public List<ChipType> GetOneByteChips()
        {
            List<ChipType> oneByteChipTypes = new List<ChipType>();
            foreach (var chip in ChipTypeHelper.GetValues())
            {
                // The field is looked up by the value's ToString text, so each value's name must
                // equal a field name declared on ChipType.
                var typefield = typeof(ChipType).GetField(chip.ToString());
                object[] attrs = typefield.GetCustomAttributes(typeof(OneByteChipAttribute), false);
                if (attrs.Length > 0)
                {
                    oneByteChipTypes.Add(chip);
                }
            }
            return oneByteChipTypes;
        }

        #endregion
    }
}
