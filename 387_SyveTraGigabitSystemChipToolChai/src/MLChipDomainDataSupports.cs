/*
 * Answers a chip tool chain's chip-domain queries, mostly by delegating to MLCore and otherwise by
 * returning fixed capability flags. Two pieces of state are kept: a per-instance cache of the last
 * created chip info, and a static key-value map that every instance shares through StoreData and
 * GetStoredData. ExpCopyToNeo moves a loaded scan board's chip property into a destination board,
 * copying the register RGBV arrays element by element when the source is not yet a chip-domain
 * property.
 */
using SyveTra.ChipToolChainDIP;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;
using Nova.Lct.Framework.Common.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using RalsaTia.Core;
using RalsaTia.Common;


namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public class MLChipDomainDataSupports : IChipDomainDataSupports, IChipDomainDataSupportsBase
    {
        
        public MLChipDomainDataSupports()
        {
            // Fixed at construction; IsChipDomainChipProperty tests objects against this same
            // type.
            NeoChipDomainExtendPropertyType = typeof(ChipDomainChipProperty);
        }

        public Type NeoChipDomainExtendPropertyType { get; }

        public SyveTra.GigabitSystem.ChipDataClass.ChipInterface.IChipAutoSetFactory GetAutoSetFactory(int selectChipType)
        {
            return MLCore.CurrentChipAutoSetFactory;
        }

        //扫描板功能特征
        public IScanBoardNewCapability GetCapInterface(int driverChipType)
        {
            return MLCore.GetChipDomainCapability();
        }

        public ChipBaseExtendPropey GetExtendProperty(int chipId)
        {
            ChipBaseExtendPropey result = MLCore.GetChipDomainChipProperty() ;
            // The property object comes from MLCore and is then stamped with the requested chip id
            // cast to ChipType.
            result.ChipType = (ChipType)chipId;
            return result;
        }

        /// <summary>
        /// Reused by CreateChipInfo while consecutive calls ask for the same chip type; a different
        /// type replaces it, so requesting types 5, 5, then 7 creates two objects.
        /// </summary>
        private ChipInfoBase _lastChipInfo = null;
        public ChipInfoBase CreateChipInfo(int driverChipType)
        {
            if (_lastChipInfo == null || _lastChipInfo.ChipType != (ChipType)driverChipType)
            {
                _lastChipInfo = new ChipDomainChipInfo(driverChipType);
            }
            return _lastChipInfo;
        }

        public IChipDomainSendDataStep GetSendDataStep(string stepName)
        {
            return Steps.StepsManager.GetChipDomainStep(stepName);
        }

        public Boolean IsChipDomainChipType(int chipId)
        {
            String chipName;
            // The chip name output is not needed here; only the membership result is returned.
            return MLCore.IsChipInChipDomainCollection(chipId, out chipName);
        }

        public bool IsChipSupportPointDetect(int chipId)
        {
            return true;
        }

        public bool IsChipDomainChipProperty(object src)
        {
            return src is ChipDomainChipProperty;
        }

        public ChipAutoAdjustRefreshRateParamBase GetChipDomainAutoAdjustRefreshRateParam(int chipId)
        {
            return null;
        }

        public T GetRouteValue<T>(string routeName)
        {
            return MLCore.GetChipPropertyValue<T>(routeName);
        }

        public ChipScannerConfigDataBase GetChipScannerConfig(int driverChipType)
        {
            return MLCore.GetChipDomainScannerConfigData();
        }

        public bool IsChipSupportAutoRefreshRate(int chipType)
        {
            return true;
        }

        public bool IsChipSupportCurrentGain(int chipType)
        {
            return true;
        }

        public bool IsChipSupportCapability(int chipId)
        {
            return true;
        }

        public bool IsSpecialRegisterConfig(int chipId)
        {
            return false;
        }

        public IChipDomainMLCommand GetChipDomainMLCommand(string cmdName)
        {
            return MLCore.GetMLCommand(cmdName);
        }

        public bool IsPWMChip(int chipId) => MLCore.IsPWMChip;

        public T GetNotActiveChipPropertyValue<T>(Int32 chipId, String route)
        {
            return MLCore.GetNotActiveChipPropertyValue<T>(chipId, route);
        }

        public IDictionary<string, byte[]> GetRamTable(int chipId)
        {
            return MLCore.GetRamTable(chipId, "V1.0");
        }


        /// <summary>
        /// Static, so every instance of this class reads and writes the same entries; values stay
        /// until overwritten, since nothing here removes them.
        /// </summary>
        private static readonly Dictionary<String, Object> tempStoredDataMap = new Dictionary<string, object>();

        public void StoreData<T>(string key, T data)
        {
            // Insert on first use and overwrite afterward, so the latest value stored under a key
            // wins.
            if (!tempStoredDataMap.ContainsKey(key))
            {
                tempStoredDataMap.Add(key, data);
            }
            else tempStoredDataMap[key] = data;
        }

        public T GetStoredData<T>(string key)
        {
            T result = default(T);
            if (!tempStoredDataMap.ContainsKey(key)) return default(T);
            // A missing key, or a stored value that is not a T (a stored null included), gives
            // default(T) instead of throwing.
            if (tempStoredDataMap[key] is T)
            {
                result = (T)tempStoredDataMap[key];
            }
            else return default(T);
            return result;
        }

        public bool ConstructRcfgxChipPropertyNode(XmlNode node, int chipId)
        {
            return RcfgxXmlAdapter.ConstructChipPropertyNode(node, chipId);
        }

        public bool IsSystemInitialized { get; set; } = false;

        public void AnalsisLoadedScanBoardProperty(ScanBoardProperty tempScanBdProp)
        {
            // The debug line is written only when the adapter reports that it handled the
            // property.
            if (RcObjectAdapter.AnalsisScanBdProp(tempScanBdProp))
            {
                Nova.Lct.Framework.Common.Log.ChipLog.LogDebug(string.Format("芯片工具链芯片，芯片id:{0}", tempScanBdProp.StandardLedModuleProp.DriverChipType));
            }
        }

        public bool IsSupportAddr1B(int chipId)
        {
            return false;
        }

        public bool ExpCopyToNeo(ScanBoardProperty src, ref ScanBoardProperty dst)
        {
            ChipBaseExtendPropey srcExpSBP = src.ChipPropey;
            var chipType = src.StandardLedModuleProp.DriverChipType;
            String chipName;
            // Only chips in the chip-domain collection may take the register-array path; all
            // others fall back to the source property's own CopyTo.
            if (MLCore.IsChipInChipDomainCollection((Int32)chipType, out chipName))
            {
                // This branch turns a non-chip-domain source into an existing chip-domain
                // destination: the four register arrays are read from the source and written into
                // R, G, B and VR in place, and success is reported without calling CopyTo.
                if (!(srcExpSBP is ChipDomainChipProperty) && dst.ChipPropey is ChipDomainChipProperty)
                {
                    var tuple = RcObjectAdapter.GetRegisterRGBVArrayFromDynamicObject(srcExpSBP);
                    ChipDomainChipProperty chipProperty = (ChipDomainChipProperty)dst.ChipPropey;
                    CompareArray<UInt16>(tuple.Item1, ref chipProperty.RegArrR);
                    CompareArray<UInt16>(tuple.Item2, ref chipProperty.RegArrG);
                    CompareArray<UInt16>(tuple.Item3, ref chipProperty.RegArrB);
                    CompareArray<UInt16>(tuple.Item4, ref chipProperty.RegArrVR);
                    return true;
                }
                else
                {
                    return srcExpSBP.CopyTo(dst.ChipPropey);
                }
            }
            else
            {
                return srcExpSBP.CopyTo(dst.ChipPropey);
            }
                
        }

        /// <summary>
        /// Copies the overlapping prefix of src into dst: a src of 10 into a dst of 8 copies the
        /// first 8, while a src of 4 into a dst of 8 overwrites only the first 4 and keeps the
        /// rest. A null src leaves dst untouched; a null dst is first allocated at src's length,
        /// which is why dst is passed by ref.
        /// </summary>
        private void CompareArray<T>(T[] src, ref T[] dst)
        {
            if (src == null)  return;
            if (dst == null)
            {
                dst = new T[src.Length];
            }
            T[] srcItem = src.Take(src.Length <= dst.Length ? src.Length : dst.Length).ToArray<T>();
            // The count and then each copied value, as four hex digits, go to the debug log.
            Nova.Lct.Framework.Common.Log.ChipLog.LogDebug(String.Format("进行数组拷贝：数组大小：{0}", srcItem.Length));
            for (int i = 0; i < srcItem.Length; i++)
            {
                Nova.Lct.Framework.Common.Log.ChipLog.LogDebug(String.Format("进行数组拷贝：[Index : {0}]：0x{1:X4}", i, srcItem[i]));
            }

            srcItem.CopyTo(dst, 0);
        }

    }
}
