/*
 * Provides chip-specific defaults (extended properties, chip info, auto-set factories, scanner
 * configs, refresh-rate and decode parameters, special IC data) looked up by chip type, decode
 * type or chip type plus library version. ChipDataMaker is a static front end: for chip types that
 * ChipDomainHWCore.DataSP reports as its own, most getters ask DataSP, and for all other types
 * they ask one shared ChipDataReverberator. That reverberator is created once, in the static
 * constructor. It scans the ChipLib folder under the startup directory for assemblies, creates one
 * instance per base type found in each, and keeps those instances in lists for later lookups. The
 * versioned overloads first let ChipVersionManagement substitute a known library version, try an
 * exact type-and-version match, and fall back to the first entry of that chip type if none
 * matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;
using SyveTra.GigabitSystem.Common.ChipDomainHWCore;
using SyveTra.GigabitSystem.Log;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    ///  获取各芯片解析库功能数据的公共接口类
    ///  提供各芯片解析库中的功能接口对象，属性，方法,如(线性校正基类，亮度配比，颜色校正等，线性校正基类，AGC方法等）
    /// </summary>
    public class ChipDataMaker
    {
        /// <summary>
        /// 动态库反射对象
        /// </summary>
        static ChipDataReverberator _chipReverberator;

        #region 类型构造函数
        /// <summary>
        /// 类型构造函数
        /// </summary>
        static ChipDataMaker()
        {
            // The static constructor runs once, before the first use of any member, so the whole
            // folder scan happens on the first call. Every later query then shares the same pools.
            // Load errors are caught inside the reverberator, so a failed scan leaves empty pools
            // and lookups return null instead of throwing here.
            _chipReverberator = new ChipDataReverberator();
        }
        #endregion


        #region 万能反射接口函数
        /// <summary>
        /// 万能取扫描卡默认参数（返回 默认参数）
        /// </summary>
        /// <param name="chipType">驱动芯片型号</param>
        /// <returns>取各驱动芯片类型的扫描卡对象</returns>
        public static ScanBoardProperty GetNewScanBoardProperty(ChipType chipType)
        {
            // No domain check at this level: the reverberator's own GetNewScanBoardProperty
            // decides between DataSP and the reflected pool when it fills ChipPropey.
            return _chipReverberator.GetNewScanBoardProperty(chipType);
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipBaseExtendPropey GetExtendProperty(ChipType chipType)
        {
            // Domain chip types take precedence, so a reflected assembly reporting the same chip
            // type is never consulted for them through this method.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.GetExtendProperty((int)chipType);
            else
                return _chipReverberator.GetExtendProperty(chipType);
        }

        /// <summary>
        /// 万能取ChipAutoAdjustRefreshRateParamBase属性（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamProperty(ChipType chipType)
        {
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.GetChipDomainAutoAdjustRefreshRateParam((int)chipType);
            else
                return _chipReverberator.GetChipAutoRefreshRateParamBase(chipType);
        }

        /// <summary>
        /// Skips the domain check and always searches the reflected pool, even for domain chip
        /// types. The int is cast straight to ChipType, so a value that no pooled entry reports
        /// yields null.
        /// </summary>
        public static ChipBaseExtendPropey GetOriginChipExtendProperty(int chipType)
        {
            return _chipReverberator.GetExtendProperty((ChipType)chipType);
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipInfoBase GetChipInfo(ChipType chipType)
        {
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.CreateChipInfo((int)chipType);
            else
                return _chipReverberator.GetChipInfo(chipType);
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType)
        {
            // The result is converted with as, so if DataSP returns an object that is not a
            // ChipAutoSetFactoryBase the caller gets null instead of an exception.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return (ChipDomainHWCore.DataSP.GetAutoSetFactory((int)chipType)) as ChipAutoSetFactoryBase;
            else
                return _chipReverberator.GetChipAutoSetFactoryBase(chipType);
        }

        /// <summary>
        /// For non-domain types the reverberator returns the pooled instance itself, not a clone,
        /// so changes made by a caller are seen by every later caller of this chip type.
        /// </summary>
        public static ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType)
        {
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.GetChipScannerConfig((int)chipType);
            else
                return _chipReverberator.GetChipScannerConfigDataBase(chipType);
        }

        /// <summary>
        /// 万能取得高刷参数
        /// </summary>
        /// <param name="decodeType">帧解码方式</param>
        /// <returns></returns>
        public static DecodeChipParamBase GetDecodeChipParamBase(DecodeType decodeType)
        {
            // Matched by decode type instead of chip type, with no domain routing. The
            // reverberator returns a clone of the pooled entry.
            return _chipReverberator.GetDecodeChipParamBase(decodeType);
        }
        #endregion

        #region 带芯片版本号的反射函数
        /// <summary>
        /// 万能取扫描卡默认参数（返回 默认参数）
        /// </summary>
        /// <param name="chipType">驱动芯片型号</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>取各驱动芯片类型的扫描卡对象</returns>
        public static ScanBoardProperty GetNewScanBoardProperty(ChipType chipType, byte chipLibVersion)
        {
            // Version resolution shared by the versioned overloads. If ChipLibVersionMatch reports
            // no match, its out value replaces the requested version. Example: a request for
            // version 3 answered with false and existLibVersion 2 continues with version 2.
            byte version = chipLibVersion;
            byte existLibVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out existLibVersion))
            {
                version = existLibVersion;
            }

            // The reverberator returns null when no pooled extended property has both this chip
            // type and this version. In that case the unversioned path is used instead.
            if (_chipReverberator.GetNewScanBoardProperty(chipType,version)==null)
            {
                // Fallback path: it builds the board from the first pooled entry of this chip
                // type, whatever its version, or from DataSP for domain chip types.
                return _chipReverberator.GetNewScanBoardProperty(chipType);
            }
            else
            {
                // The versioned lookup runs again here to produce the returned object, so it is
                // not the instance tested above.
                return _chipReverberator.GetNewScanBoardProperty(chipType,version);
            }
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipBaseExtendPropey GetExtendProperty(ChipType chipType, byte chipLibVersion)
        {
            // Domain chip types ignore chipLibVersion entirely; version resolution only applies to
            // reflected chip libraries.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.GetExtendProperty((int)chipType);
            else
            {
                byte version = chipLibVersion;
                byte existLibVersion = 0;
                if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out existLibVersion))
                {
                    version = existLibVersion;
                }
                // Try an exact type-and-version match first. If there is none, the unversioned
                // lookup returns a clone of the first pooled entry of this chip type, or null if
                // the chip type is not loaded at all.
                if (_chipReverberator.GetExtendProperty(chipType, version)==null)
                {
                    return _chipReverberator.GetExtendProperty(chipType);
                }
                else
                {
                    // Each call to the reverberator clones, so the object returned here is a
                    // second clone, separate from the one checked for null.
                    return _chipReverberator.GetExtendProperty(chipType, version);
                }
            }
        }


        
        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVersion)
        {
            // As with the other versioned getters, a domain chip type bypasses version handling
            // and gets a fresh ChipInfoBase from DataSP.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.CreateChipInfo((int)chipType);
            else
            {
                byte version = chipLibVersion;
                byte existLibVersion = 0;
                if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out existLibVersion))
                {
                    version = existLibVersion;
                }
                // ChipInfoBase entries are not cloned by the reverberator, so both branches return
                // a pooled instance shared with other callers.
                if (_chipReverberator.GetChipInfo(chipType, version)==null)
                {
                    return _chipReverberator.GetChipInfo(chipType);
                }
                else
                {
                 return _chipReverberator.GetChipInfo(chipType, version);
                }
            }
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType, byte chipLibVersion)
        {
            // Same as operator behaviour as the unversioned overload: a DataSP result of another
            // type becomes null.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return (ChipDomainHWCore.DataSP.GetAutoSetFactory((int)chipType)) as ChipAutoSetFactoryBase;
            else
            {
                byte version = chipLibVersion;
                byte existLibVersion = 0;
                if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out existLibVersion))
                {
                    version = existLibVersion;
                }
                // If no factory has both this chip type and this version, the first factory of
                // this chip type is used, regardless of its version.
                if (_chipReverberator.GetChipAutoSetFactoryBase(chipType, version)==null)
                {
                    return _chipReverberator.GetChipAutoSetFactoryBase(chipType);
                }
                else
                {
                 return _chipReverberator.GetChipAutoSetFactoryBase(chipType, version);
                }
            }
        }


        /// <summary>
        /// 万能取扫描配置类（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public static ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType, byte chipLibVersion)
        {
            // Domain chip types get DataSP's scanner config without any version check.
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                return ChipDomainHWCore.DataSP.GetChipScannerConfig((int)chipType);
            else
            {
                byte version = chipLibVersion;
                byte existLibVersion = 0;
                if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out existLibVersion))
                {
                    version = existLibVersion;
                }
                // Exact version match first, then the first pooled config of this chip type; both
                // return the shared pooled instance.
                if (_chipReverberator.GetChipScannerConfigDataBase(chipType, version)==null)
                {
                    return _chipReverberator.GetChipScannerConfigDataBase(chipType);
                }
                else
                {
                 return _chipReverberator.GetChipScannerConfigDataBase(chipType, version);
                }
            }
        }

        /// <summary>
        /// 万能取特殊IC数据类
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        public static ChipSpecialICDataBase GetChipSpecialICDataBase(ChipType chipType)
        {
            // No domain routing and no version filter; returns the first pooled special-IC object
            // of this chip type, or null.
            return _chipReverberator.GetChipSpecialICDataBase(chipType);
        }
        #endregion



        /// <summary>
        /// 万能获取芯片信息列表
        /// </summary>
        /// <returns></returns>
        public static List<ChipInfoBase> GetChipInfoBaseList()
        {
            // Returns the reverberator's own list rather than a copy, so adding or removing items
            // here changes the pool that every later lookup searches.
            return _chipReverberator.GetChipInfoBaseList();
        }

        /// <summary>
        /// 获取芯片扩展属性类型
        /// </summary>
        /// <returns></returns>
        public static Type[] GetExtendPropertyTypeArr()
        {
            // The reverberator builds a new list on each call, so adding the domain type here does
            // not touch its pool. The result has one type per loaded extended property, in load
            // order, with DataSP's type always last.
            List<Type> typesList = _chipReverberator.GetExtendPropertyTypeList();
            typesList.Add(ChipDomainHWCore.DataSP.NeoChipDomainExtendPropertyType);
            return typesList.ToArray();
        }


        /// <summary>
        /// 获取一字节芯片
        /// </summary>
        /// <returns></returns>
        public static List<ChipType> GetOneByteChips() {
            // The reflected pools are not consulted; the result comes only from attributes on the
            // ChipType enum members.
            return _chipReverberator.GetOneByteChips();
        }

        /// <summary>
        /// 获取二字节驱动芯片枚举特定属性
        /// </summary>
        /// <returns></returns>
        public static List<ChipType> GetChipdll()
        {
            // Result: chips marked as one-byte in the enum that have no loaded ChipInfoBase below
            // Unknown. Example: if the one-byte chips are A and B and a library supplies chip info
            // for A, the method returns [B].
            List<ChipType> list_ChipType = new List<ChipType>();
            List<ChipType> chip_ChipDll = new List<ChipType>();
            foreach (var item in GetChipInfoBaseList())
            {
                // Only chip types below Unknown go into the exclusion set. Loaded chips above
                // Unknown are instead recorded in ChipDic2Byte by the constructor and cannot
                // remove anything from the one-byte list.
                if (item.ChipType < ChipType.Unknown)
                {
                    chip_ChipDll.Add(item.ChipType);
                }
            }
            var list_OneByte = GetOneByteChips();

            foreach (var item in list_OneByte)
            {
                // List.Contains is a linear scan; duplicates in the one-byte list would be added
                // once per occurrence.
                if (chip_ChipDll.Contains(item) == false)
                {
                    list_ChipType.Add(item);
                }
            }
            return list_ChipType; 
        }
    }

    /// <summary>
    /// 反射管理类
    /// </summary>
    class ChipDataReverberator
    {
        /// <summary>
        /// Each pool gets at most one instance per scanned assembly and is filled only in the
        /// constructor. Lookups return the first entry in load order, so when two assemblies report
        /// the same chip type the earlier file wins.
        /// </summary>
        private List<ChipBaseExtendPropey> _exportChiplibList = new List<ChipBaseExtendPropey>();
        private List<ChipInfoBase> _chipInfoBaseList = new List<ChipInfoBase>();
        private List<ChipAutoSetFactoryBase> _chipAutoSetFactoryBaseList = new List<ChipAutoSetFactoryBase>();
        private List<ChipScannerConfigDataBase> _chipScannerConfigDataBaseList = new List<ChipScannerConfigDataBase>();
        private List<DecodeChipParamBase> _decodeChipParamBaseList = new List<DecodeChipParamBase>();
        private List<ChipAutoAdjustRefreshRateParamBase> _chipAutoRefreshRateParamBaseList = new List<ChipAutoAdjustRefreshRateParamBase>();
        private List<ChipSpecialICDataBase> _chipSpecialICBaseList = new List<ChipSpecialICDataBase>();

        /// <summary>
        /// Files whose full path ends with any of these names are skipped even when they match the
        /// *Chip*.dll search pattern. The comparison uses String.EndsWith, which is case-sensitive.
        /// </summary>
        public static readonly string[] ChipToolChainReferences =
                                        new[]
                                            {"SyveTra.ChipGroupManager.dll", "RalsaTia.Core.dll",
                                             "SyveTra.ChipToolChainML.dll",
                                             "SyveTra.ChipToolChainDIP.dll"
                                            };



        public ChipDataReverberator()
        {
            // The folder is resolved from Application.StartupPath, so it depends on where the
            // executable lives, not on the current working directory.
            var path = Application.StartupPath + @"\ChipLib";
            try
            {
                // DirectoryCatalog throws if the folder does not exist. That case is caught below
                // and leaves every pool empty.
                var catalog = new DirectoryCatalog(path, (@"*Chip*.dll"));

                // LoadedFiles holds full paths, which is why the exclusion check uses EndsWith
                // rather than an equality test.
                var fileList = catalog.LoadedFiles.Where(x => !ChipToolChainReferences.Any(k => x.EndsWith(k))).ToList();
                fileList.ForEach(r =>
                {
                    // Each file has its own try block, so a failure in one assembly is logged and
                    // the scan moves on to the next file. Instances added from that file before
                    // the exception stay in the pools.
                    try
                    {
                        // Assembly.LoadFrom loads by path. GetTypes throws if any type in the
                        // assembly cannot be loaded, which rejects that whole file.
                        Assembly asm = Assembly.LoadFrom(r);
                        List<Type> typesInAsm = asm.GetTypes().ToList();

                        // FirstOrDefault keeps only the first type in GetTypes order that is
                        // assignable to each base, so a second implementation in the same assembly
                        // is ignored.
                        Type typeChipInfoBase =
                            typesInAsm.FirstOrDefault(m => typeof(ChipInfoBase).IsAssignableFrom(m));

                        // Extended properties need a stricter match than the other bases: the type
                        // must also carry NeedReflectAttribute or the MEF ExportAttribute
                        // directly, since inherited attributes are not checked.
                        Type typeExtendPropery =
                            typesInAsm.FirstOrDefault(m => typeof(ChipBaseExtendPropey).IsAssignableFrom(m) && (m.IsDefined(typeof(NeedReflectAttribute), false) || m.IsDefined(typeof(ExportAttribute), false)));

                        Type typeAutoAdjust =
                            typesInAsm.FirstOrDefault(m => typeof(ChipAutoSetFactoryBase).IsAssignableFrom(m));

                        Type typeSpec =
                            typesInAsm.FirstOrDefault(m => typeof(ChipScannerConfigDataBase).IsAssignableFrom(m));

                        Type typeAutoAdjustRefreshRate =
                            typesInAsm.FirstOrDefault(m => typeof(ChipAutoAdjustRefreshRateParamBase).IsAssignableFrom(m));

                        Type typeDecode =
                            typesInAsm.FirstOrDefault(m => typeof(DecodeChipParamBase).IsAssignableFrom(m));



                        Type typeSpecialIc =
                            typesInAsm.FirstOrDefault(m => typeof(ChipSpecialICDataBase).IsAssignableFrom(m));

                        #region 芯片信息对象
                        ChipInfoBase chipInfoBase = null;
                        if (typeChipInfoBase != null)
                        {
                            // Activator.CreateInstance needs a public parameterless constructor.
                            // Without one it throws, the catch block logs the error, and the
                            // remaining types of this file are skipped.
                            chipInfoBase = (ChipInfoBase)Activator.CreateInstance(typeChipInfoBase);
                            _chipInfoBaseList.Add(chipInfoBase);// add to pool
                        }
                        #endregion

                        #region 芯片功能对象
                        if (typeExtendPropery != null)
                        {
                            _exportChiplibList.Add((ChipBaseExtendPropey)Activator.CreateInstance(typeExtendPropery));// add to pool
                        }
                        #endregion
                        #region 芯片自动调节对象
                        if (typeAutoAdjust != null)
                        {
                            _chipAutoSetFactoryBaseList.Add((ChipAutoSetFactoryBase)Activator.CreateInstance(typeAutoAdjust));// add to pool
                        }
                        #endregion
                        #region 芯片扫描特性对象
                        if (typeSpec != null)
                        {
                            _chipScannerConfigDataBaseList.Add((ChipScannerConfigDataBase)Activator.CreateInstance(typeSpec));// add to pool
                        }
                        #endregion

                        #region 芯片自动刷新率参数对象
                        if (typeAutoAdjustRefreshRate != null)
                        {
                            _chipAutoRefreshRateParamBaseList.Add((ChipAutoAdjustRefreshRateParamBase)Activator.CreateInstance(typeAutoAdjustRefreshRate));// add to pool
                        }
                        #endregion

                        #region 芯片刷新对象
                        if (typeDecode != null)
                        {
                            _decodeChipParamBaseList.Add((DecodeChipParamBase)Activator.CreateInstance(typeDecode));// add to pool
                        }
                        #endregion

                        #region 芯片特殊IC对象
                        if (typeSpecialIc != null)
                        {
                            _chipSpecialICBaseList.Add((ChipSpecialICDataBase)Activator.CreateInstance(typeSpecialIc));// add to pool
                        }
                        #endregion
                    

                        // Chip types above Unknown have their name stored in
                        // ChipTypeHelper.ChipDic2Byte under the enum's integer value. A later
                        // assembly with the same chip type replaces the earlier name, even though
                        // lookups still return the earlier instance.
                        if (chipInfoBase != null && chipInfoBase.ChipType > ChipType.Unknown)
                        {
                            ChipTypeHelper.ChipDic2Byte[(int)chipInfoBase.ChipType] = chipInfoBase.ChipName;
                        }

                    }
                    catch (Exception ex)
                    {
                        // The error is written both to the system log and to debug output. The
                        // loop continues with the next file.
                        var message = string.Format("ChipReverberator Composite chip data failure : {0}", ex.Message.ToString());
                        SystemLogCtrl.Error(message);
                        Debug.WriteLine(message);
                    }
                });
            }
            catch (Exception ex)
            {
                // Reached only when the catalog itself cannot be built, for example when the
                // ChipLib folder is missing; no assembly is loaded in that case.
                var message = string.Format("ChipReverberator load chip library folder failure : {0}", ex.Message);
                SystemLogCtrl.Error(message);
                Debug.WriteLine(message);
            }
        }

        /// <summary>
        /// 万能取扫描卡默认参数（返回 默认参数）
        /// </summary>
        /// <param name="chipType">驱动芯片型号</param>
        /// <returns>取各驱动芯片类型的扫描卡对象</returns>
        public ScanBoardProperty GetNewScanBoardProperty(ChipType chipType)
        {
            // A new ScanBoardProperty is built on every call, so callers never share the board
            // object. Its ChipPropey comes from DataSP for domain chip types or is a clone from
            // the pool for others, and is null when the type is unknown to both.
            var scanBoardProperty = new ScanBoardProperty();
            scanBoardProperty.StandardLedModuleProp.DriverChipType = chipType;
            if (ChipDomainHWCore.DataSP.IsChipDomainChipType((int)chipType))
                scanBoardProperty.ChipPropey = ChipDomainHWCore.DataSP.GetExtendProperty((int)chipType);
            else
                scanBoardProperty.ChipPropey = GetExtendProperty(chipType);
            return scanBoardProperty;
        }


        #region 基类芯片反射功能

        #region 万能反射接口函数
        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipInfoBase GetChipInfo(ChipType chipType)
        {
            if (_chipInfoBaseList == null)
            {
                return null;
            }
            // List.Find returns the first entry in load order whose ChipType matches, or null. The
            // instance is pooled and shared, not cloned.
            return _chipInfoBaseList.Find(s => s.ChipType == chipType);
        }



        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipBaseExtendPropey GetExtendProperty(ChipType chipType)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // Returns the result of Clone on the pooled entry, so a caller can edit its copy
            // without changing the default that later callers receive.
            ChipBaseExtendPropey chipBaseExtendPropey = _exportChiplibList.Find(s => s.ChipType == chipType);
            if (chipBaseExtendPropey != null)
            {
                return (ChipBaseExtendPropey)chipBaseExtendPropey.Clone();
            }
            return null;
        }


        /// <summary>
        /// 通知芯片库开始执行属性设置工作．相应　功能模块　完成　对独立参数　的设置;
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns></returns>
        public ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // Factories are returned as the pooled instance; no clone is made.
            return _chipAutoSetFactoryBaseList.Find(s => s.ChipType == chipType);
        }


        /// <summary>
        /// 万能取扫描配置类（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType)
        {
            if (_chipScannerConfigDataBaseList == null)
            {
                return null;
            }
            // The first scanner config whose ChipType matches is returned as the shared pooled
            // object.
            return _chipScannerConfigDataBaseList.Find(s => s.ChipType == chipType);
        }

        /// <summary>
        /// 获得高刷参数
        /// </summary>
        /// <param name="decode">帧解码类型</param>
        /// <returns></returns>
        public DecodeChipParamBase GetDecodeChipParamBase(DecodeType decode)
        {
            if (_decodeChipParamBaseList == null)
            {
                return null;
            }
            // Entries are matched on DecodeChipType instead of ChipType; a match is handed out via
            // Clone, like extended properties.
            DecodeChipParamBase decodeChipParamBase = _decodeChipParamBaseList.Find(s => s.DecodeChipType == decode);
            if (decodeChipParamBase != null)
            {
                return (DecodeChipParamBase)decodeChipParamBase.Clone();
            }
            return null;
        }


        /// <summary>
        /// 万能取扫描配置类（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamBase(ChipType chipType)
        {
            if (_chipAutoRefreshRateParamBaseList == null)
            {
                return null;
            }
            // Refresh-rate parameters are cloned, so repeated calls for the same chip type return
            // separate objects.
            ChipAutoAdjustRefreshRateParamBase chipAutoAdjustRefreshRateParamBase = _chipAutoRefreshRateParamBaseList.Find(s => s.ChipType == chipType);
            if (chipAutoAdjustRefreshRateParamBase != null)
            {
                return (ChipAutoAdjustRefreshRateParamBase)chipAutoAdjustRefreshRateParamBase.Clone();
            }
            return null;
        }
        #endregion


        #endregion

        #region 专用芯片反射功能

        #region 万能反射接口函数



        /// <summary>
        /// 万能取扫描卡默认参数（返回 默认参数）
        /// </summary>
        /// <param name="chipType">驱动芯片型号</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>取各驱动芯片类型的扫描卡对象</returns>
        public ScanBoardProperty GetNewScanBoardProperty(ChipType chipType, byte chipLibVersion)
        {
            // Returns null instead of an empty board when no exact type-and-version match exists;
            // ChipDataMaker relies on that null to fall back to the unversioned overload. Unlike
            // the unversioned overload, this one never consults DataSP.
            var chipPropey = GetExtendProperty(chipType, chipLibVersion);
            if (chipPropey == null)
            {
                return null;
            }
            var scanBoardProperty = new ScanBoardProperty();
            scanBoardProperty.StandardLedModuleProp.DriverChipType = chipType;
            scanBoardProperty.ChipPropey = chipPropey;
            return scanBoardProperty;
        }

        /// <summary>
        /// 获取芯片扩展属性类型
        /// </summary>
        /// <returns></returns>
        public List<Type> GetExtendPropertyTypeList()
        {
            // One type per pooled extended-property instance, in the order the assemblies were
            // loaded.
            return _exportChiplibList.Select(r => r.GetType()).ToList();
        }


        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVersion)
        {
            if (_chipInfoBaseList == null)
            {
                return null;
            }
            // Both chip type and ChipLibVersion must match exactly; any substitute version has
            // already been chosen by ChipDataMaker.
            return _chipInfoBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
        }



        /// <summary>
        /// 万能取扩展参数（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipBaseExtendPropey GetExtendProperty(ChipType chipType, byte chipLibVersion)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // The version must match exactly; a match is cloned, and no match returns null so the
            // caller can fall back.
            var chipBaseExtendPropey = _exportChiplibList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
            if (chipBaseExtendPropey != null)
            {
                return (ChipBaseExtendPropey)chipBaseExtendPropey.Clone();
            }
            return null;
        }


        /// <summary>
        /// 通知芯片库开始执行属性设置工作．相应　功能模块　完成　对独立参数　的设置;
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns></returns>
        public ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType, byte chipLibVersion)
        {
            if (_exportChiplibList == null)
            {
                return null;
            }
            // Exact type-and-version match against the factory pool; the result is the shared
            // pooled instance.
            return _chipAutoSetFactoryBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
        }


        /// <summary>
        /// 万能取扫描配置类（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType, byte chipLibVersion)
        {
            if (_chipScannerConfigDataBaseList == null)
            {
                return null;
            }
             // Exact type-and-version match; no clone, so the caller receives the pooled scanner
             // config.
             return _chipScannerConfigDataBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
        }


        /// <summary>
        /// 万能取扫描配置类（返回 该功能模块的 默认设置 ）
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        /// <param name="chipLibVersion">驱动芯片版本号</param>
        /// <returns>获取各驱动芯片类型的功能模块的扩展属性（void_返回模块对象）</returns>
        public ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamBase(ChipType chipType, byte chipLibVersion)
        {
            if (_chipAutoRefreshRateParamBaseList == null)
            {
                return null;
            }
            // Exact type-and-version match; the result is a clone of the pooled entry.
            ChipAutoAdjustRefreshRateParamBase chipAutoAdjustRefreshRateParamBase = _chipAutoRefreshRateParamBaseList.Find(s => s.ChipType == chipType && s.ChipLibVersion == chipLibVersion);
            if (chipAutoAdjustRefreshRateParamBase != null)
            {
                return (ChipAutoAdjustRefreshRateParamBase)chipAutoAdjustRefreshRateParamBase.Clone();
            }
            return null;
        }

        /// <summary>
        /// 万能取特殊IC数据类
        /// </summary>
        /// <param name="chipType">驱动芯片</param>
        public ChipSpecialICDataBase GetChipSpecialICDataBase(ChipType chipType)
        {
            if (_chipSpecialICBaseList == null)
            {
                return null;
            }
            // Matched on chip type only; there is no versioned overload for special-IC data.
            return _chipSpecialICBaseList.Find(s => s.ChipType == chipType);
        }
        #endregion


        #endregion


        /// <summary>
        /// 万能获取芯片信息列表
        /// </summary>
        /// <returns></returns>
        public List<ChipInfoBase> GetChipInfoBaseList()
        {
            // The live pool is handed out, not a copy.
            return _chipInfoBaseList;
        }

        /// <summary>
        /// 获取一字节芯片
        /// </summary>
        /// <returns></returns>
        public List<ChipType> GetOneByteChips()
        {
            // Checks each value from ChipTypeHelper.GetValues for OneByteChipAttribute declared on
            // its enum field. A new list is built on every call, in the order GetValues returns
            // the values.
            var chips = new List<ChipType>();
            foreach (var chipType in ChipTypeHelper.GetValues())
            {
                // The enum value's name is used to look up its field, because attributes on enum
                // members can only be read through FieldInfo.
                FieldInfo field = typeof(ChipType).GetField(chipType.ToString());
                if (field.GetCustomAttributes(typeof(OneByteChipAttribute), false).Length != 0)
                {
                    chips.Add(chipType);
                }
            }
            return chips;
        }
    }
}
