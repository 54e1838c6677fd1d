/*
 * Serves chip-specific data objects (scan board properties, extension properties, chip info,
 * auto-set and scanner config data, decode parameters) by passing each request to one shared
 * ChipDataReverberator that the static constructor creates. The overloads that take a chip library
 * version first ask ChipVersionManagement whether the requested version matches. On a mismatch
 * they switch to the version it reports. If the reverberator has nothing for that version, they
 * fall back to the unversioned lookup. The class also builds the type array used for serialization
 * and the list of one-data-bit chips for bbf download.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

namespace SyveTra.GigabitSystem.ChipMaker
{
    /// <summary>
    /// Every member is static and reads the single shared reverberator, so callers never create an
    /// instance.
    /// </summary>
    public class ChipDataMaker
    {
        /// <summary>
        /// Set once by the static constructor before any static member runs, so the forwarding
        /// methods never see it null.
        /// </summary>
        private static ChipDataReverberator _chipReverberator = null;

        /// <summary>
        /// The runtime runs this once, before the first access to any static member.
        /// </summary>
        static ChipDataMaker()
        {
            _chipReverberator = new ChipDataReverberator();
        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的芯片数据信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ScanBoardProperty GetNewScanBoardProperty(ChipType chipType)
        {
            // Passes the chip type through unchanged. Whatever the reverberator returns, including
            // null for an unsupported type, goes straight to the caller.
            return _chipReverberator.GetNewScanBoardProperty(chipType);
        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的扩展信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipBaseExtendPropey GetExtendProperty(ChipType chipType)
        {
            return _chipReverberator.GetExtendProperty(chipType);
        }

        /// <summary>
        /// 根据芯片型号获取芯片的自动刷新率参数对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipAutoAdjustRefreshRateParamBase GetChipAutoRefreshRateParamProperty(ChipType chipType)
        {
            return _chipReverberator.GetChipAutoRefreshRateParamBase(chipType);
        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的芯片扩展信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipBaseExtendPropey GetOriginChipExtendProperty(int chipType)
        {
            // The int is cast straight to ChipType. A C# enum cast does not check the value, so a
            // number with no named member is still passed on.
            return _chipReverberator.GetExtendProperty((ChipType)chipType);
        }

        /// <summary>
        /// 获取通用类型芯片的基本信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipInfoBase GetChipInfo(ChipType chipType)
        {
            return _chipReverberator.GetChipInfo(chipType);
        }

        /// <summary>
        /// An unversioned lookup with no reconciliation. Compare the overload taking
        /// chipLibVersion.
        /// </summary>
        public static ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType)
        {
            return _chipReverberator.GetChipAutoSetFactoryBase(chipType);
        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的扫描卡设备芯片参数基类
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType)
        {
            return _chipReverberator.GetChipScannerConfigDataBase(chipType);
        }

        /// <summary>
        /// 根据不同的解码芯片型号获取对应的解码芯片参数基类
        /// </summary>
        /// <param name="decodeType"></param>
        /// <returns></returns>
        public static DecodeChipParamBase GetDecodeChipParamBase(DecodeType decodeType)
        {
            // Keyed by DecodeType rather than ChipType, so it follows a separate enumeration from
            // the other lookups.
            return _chipReverberator.GetDecodeChipParamBase(decodeType);
        }

        #region 控制芯片库版本

        /// <summary>
        /// 根据不同的芯片型号获取对应的芯片数据信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion">版本号</param>
        /// <returns></returns>
        public static ScanBoardProperty GetNewScanBoardProperty(ChipType chipType, byte chipLibVersion)
        {
            // Starts from the caller's version and replaces it only when ChipLibVersionMatch
            // reports a mismatch. For example, if version 3 is requested and a mismatch comes back
            // with currentVersion 2, version 2 is looked up.
            byte chipVersion = chipLibVersion;
            byte currentVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out currentVersion))
            {
                chipVersion = currentVersion;
            }
            // The versioned lookup runs once here as an existence test and again in the else
            // branch. A successful path therefore calls the reverberator twice, and the caller
            // gets the result of the second call.
            if (_chipReverberator.GetNewScanBoardProperty(chipType, chipVersion) == null)//判断是否存在特定版本的数据库芯片
            {
                // Reached when the reconciled version has no entry. The caller then gets the
                // unversioned data and no indication that the fallback happened.
                return _chipReverberator.GetNewScanBoardProperty(chipType);
            }
            else
            {
                return _chipReverberator.GetNewScanBoardProperty(chipType, chipVersion);
            }
        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的扩展信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion">版本号</param>
        /// <returns></returns>
        public static ChipBaseExtendPropey GetExtendProperty(ChipType chipType, byte chipLibVersion)
        {
            // Same reconciliation and fallback as GetNewScanBoardProperty(chipType,
            // chipLibVersion), applied to extension properties.
            byte chipVersion = chipLibVersion;
            byte currentVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out currentVersion))
            {
                chipVersion = currentVersion;
            }
            if (_chipReverberator.GetExtendProperty(chipType, chipVersion) == null)//判断是否存在特定版本的数据库芯片
            {
                return _chipReverberator.GetExtendProperty(chipType);
            }
            else
            {
                return _chipReverberator.GetExtendProperty(chipType, chipVersion);
            }
        }

        /// <summary>
        /// 获取通用类型芯片的基本信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion">版本号</param>
        /// <returns></returns>
        public static ChipInfoBase GetChipInfo(ChipType chipType, byte chipLibVersion)
        {
            // Same version reconciliation and fallback as the other versioned getters, applied to
            // chip info.
            byte chipVersion = chipLibVersion;
            byte currentVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out currentVersion))
            {
                chipVersion = currentVersion;
            }
            if (_chipReverberator.GetChipInfo(chipType, chipVersion) == null)//判断是否存在特定版本的数据库芯片
            {
                return _chipReverberator.GetChipInfo(chipType);
            }
            else
            {
                return _chipReverberator.GetChipInfo(chipType, chipVersion);
            }

        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的芯片自动配平参数信息对象
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public static ChipAutoSetFactoryBase GetChipAutoSetFactoryBase(ChipType chipType, byte chipLibVersion)
        {
            // Same reconciliation and fallback pattern, applied to the auto-set factory data.
            byte chipVersion = chipLibVersion;
            byte currentVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out currentVersion))
            {
                chipVersion = currentVersion;
            }
            if (_chipReverberator.GetChipAutoSetFactoryBase(chipType, chipVersion) == null)//判断是否存在特定版本的数据库芯片
            {
                return _chipReverberator.GetChipAutoSetFactoryBase(chipType);
            }
            else
            {
                return _chipReverberator.GetChipAutoSetFactoryBase(chipType, chipVersion);
            }

        }

        /// <summary>
        /// 根据不同的芯片型号获取对应的扫描卡设备芯片参数基类
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="chipLibVersion"></param>
        /// <returns></returns>
        public static ChipScannerConfigDataBase GetChipScannerConfigDataBase(ChipType chipType, byte chipLibVersion)
        {
            // Same reconciliation and fallback pattern, applied to scanner config data.
            byte chipVersion = chipLibVersion;
            byte currentVersion = 0;
            if (!ChipVersionManagement.ChipLibVersionMatch(chipType, chipLibVersion, out currentVersion))
            {
                chipVersion = currentVersion;
            }
            if (_chipReverberator.GetChipScannerConfigDataBase(chipType, chipVersion) == null)//判断是否存在特定版本的数据库芯片
            {
                return _chipReverberator.GetChipScannerConfigDataBase(chipType);
            }
            else
            {
                return _chipReverberator.GetChipScannerConfigDataBase(chipType, chipVersion);
            }
        }

        /// <summary>
        /// Although it sits among the versioned getters, it takes no version and forwards directly.
        /// </summary>
        public static ChipSpecialICDataBase GetChipSpecialICDataBase(ChipType chipType)
        {
            return _chipReverberator.GetChipSpecialICDataBase(chipType);
        }

        #endregion

        #region 获取芯片配置信息列表

        /// <summary>
        /// 获取芯片信息对象的列表
        /// </summary>
        /// <returns></returns>
        public static List<ChipInfoBase> GetChipInfoBaseList()
        {
            // GetChipdll iterates the list returned here.
            return _chipReverberator.GetChipInfoBaseList();
        }

        /// <summary>
        /// 获取供序列化使用的扩展类类型数组
        /// </summary>
        /// <returns></returns>
        public static Type[] GetExtendPropertyTypeArr()
        {
            // A new array is built on every call, so changing it does not affect the source list. Beside the
            // plug-ins' types come the built-in ones that ScanBoardProperty gives a chip (e.g. ICN2053's).
            return _chipReverberator.GetExtendPropertyTypeList().Concat(ChipTypeHelper.GetValues()
                .Select(ScanBoardProperty.GetChipPropeyByChipType).Where(p => p != null).Select(p => p.GetType())).Distinct().ToArray();
        }

        #endregion

        #region 获取全部的1数据位芯片集合

        /// <summary>
        /// 获取1数据位的芯片集合
        /// </summary>
        /// <returns></returns>
        public static List<ChipType> GetOneByteChips()
        {
            // GetChipdll uses this list as the source of candidate chips.
            return _chipReverberator.GetOneByteChips();
        }
        #endregion

        #region 获取待下载bbf文件芯片列表

        /// <summary>
        /// 获取下载bbf文件芯片列表
        /// </summary>
        /// <returns></returns>
        public static List<ChipType> GetChipdll()
        {
            // listChip holds the result, and listTemp holds the chip types to exclude.
            List<ChipType> listChip = new List<ChipType>();
            List<ChipType> listTemp = new List<ChipType>();
            foreach (var chipInfoBaes in GetChipInfoBaseList())
            {
                // Compares the underlying enum values. Only chip types whose value is below
                // ChipType.Unknown go into the exclusion set, and types at or above it stay
                // eligible.
                if (chipInfoBaes.ChipType<ChipType.Unknown)
                {
                    listTemp.Add(chipInfoBaes.ChipType);
                }
            }
            // The result keeps this list's order and any duplicates in it. Nothing is added that
            // this list does not contain.
            var lstChips = GetOneByteChips();
            foreach (ChipType type in lstChips)
            {
                // For example, if the one-byte chips are A and B and the info list holds A below
                // Unknown, only B is returned. List.Contains is a linear scan, run once per
                // candidate.
                if (!listTemp.Contains(type))
                {
                    listChip.Add(type);
                }
            }

            // Empty when every one-byte chip is excluded, or when GetOneByteChips returns no
            // chips.
            return listChip;
        }
        #endregion
    }
}
