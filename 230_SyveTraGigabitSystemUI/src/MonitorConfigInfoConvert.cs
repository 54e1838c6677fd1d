/*
 * Translates monitoring settings between two forms. One form is the MonitorSysData settings, which
 * hold either one shared setting or one setting per physical display. The other is a two-level
 * dictionary of fan and power counts, keyed by comm port and then by a scan-board address string.
 * ConvertConfigInfo walks every scan-board region of every logical screen on each comm port and
 * fills that dictionary. ConvertConfigParameters walks the physical displays' regions and turns
 * the dictionary back into one fan info and one power info per display. Both directions build the
 * inner key with GetSBAddr, and GetFanCount and GetPowerCount resolve a per-board count with a
 * fallback to SameCount.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 显示的监测配置的参数
    /// </summary>
    public class ParametersConfig
    {
        /// <summary>
        /// 风扇数目
        /// </summary>
        public byte FanCount = 0;

        /// <summary>
        /// 电源数目
        /// </summary>
        public byte PowerCount = 0;
    }

    /// 配置信息的转换类
    public class MonitorConfigInfoConvert
    {
        /// <summary>
        /// Separator between the four parts of a scan-board address; every inner dictionary key
        /// depends on it, so both conversion directions must use the same value.
        /// </summary>
        private static char AddrSeperate = '-';   

		/// <summary>
		/// 配置文件转换成显示屏参数配置字典
		/// </summary>
		/// <param name="physicalInfoList">物理屏信息</param>
		/// <param name="ledDisplayDic">逻辑屏信息</param>
		/// <param name="configInfo">配置信息</param>
		/// <param name="paramerterConfigDic">转换后的配置信息字典</param>
		/// <returns></returns>
		public static bool ConvertConfigInfo(List<PhysicalDisplayInfo> physicalInfoList, Dictionary<string, List<ILEDDisplayInfo>> ledDisplayDic, MonitorSysData configInfo, out Dictionary<string, Dictionary<string, ParametersConfig>> paramerterConfigDic)
        {
			// Returns false with a null output only for null inputs; an empty dictionary passes
			// these checks and yields an empty result.
			if (ledDisplayDic == null || ledDisplayDic.Count < 0)
			{
				paramerterConfigDic = null;
				return false;
			}

			if (physicalInfoList == null || physicalInfoList.Count < 0)
			{
				paramerterConfigDic = null;
				return false;
			}

            if (configInfo == null)
            {
                // A missing configuration is replaced locally by a default one, so the caller's
                // reference stays null and every board gets the default counts.
                configInfo = new MonitorSysData();
            }

            // Outer key is the comm port, inner key is the address from GetSBAddr.
            paramerterConfigDic = new Dictionary<string, Dictionary<string, ParametersConfig>>();
            OneDisplayMonitorSysData oneDisplayTempConfig = null;

            ScanBoardRegionInfo tmpRegionInfo = null;
            ParametersConfig tmpParamConfig = null;
            
            string sbAddr = "";
            int index = 0;

            #region 统一配置的
            // In shared mode one setting covers all boards; otherwise each logical screen takes
            // the setting of the physical display that owns it.
            if (configInfo.IsConfigInfoSame)
            {
                if (configInfo.SameMonitorSysData == null)
                {
                    oneDisplayTempConfig = new OneDisplayMonitorSysData();
                }
                else
                {
                    // The null members are filled in below on the Clone() result rather than on
                    // configInfo.SameMonitorSysData itself.
                    oneDisplayTempConfig = (OneDisplayMonitorSysData)configInfo.SameMonitorSysData.Clone();
                }
                if (oneDisplayTempConfig.MCFanInfo == null)
                {
                    oneDisplayTempConfig.MCFanInfo = new ScanBdMonitoredParamUpdateInfo();
                }
                if (oneDisplayTempConfig.MCPowerInfo == null)
                {
                    oneDisplayTempConfig.MCPowerInfo = new ScanBdMonitoredPowerInfo();
                }

                // Only one ParametersConfig is created here and it is added for every board below,
                // so all shared-mode entries are the same object and changing one entry's counts
                // changes them all.
                tmpParamConfig = new ParametersConfig();

                if (oneDisplayTempConfig.IsUpdateMCStatus && oneDisplayTempConfig.IsUpdateFan)
                {
                    // Shared mode takes SameCount directly and ignores CountType and per-board
                    // entries, unlike separate mode, which goes through GetFanCount.
                    tmpParamConfig.FanCount = oneDisplayTempConfig.MCFanInfo.SameCount;
                }
                else
                {
                    tmpParamConfig.FanCount = 0;
                }
                if (oneDisplayTempConfig.IsUpdateMCStatus && oneDisplayTempConfig.IsUpdateMCVoltage)
                {
                    tmpParamConfig.PowerCount = oneDisplayTempConfig.MCPowerInfo.SameCount;
                }
                else
                {
                    tmpParamConfig.PowerCount = 0;
                }
                
                foreach(string commPort in ledDisplayDic.Keys)
                {
                    // Every comm port gets an inner dictionary even when its screen list is null,
                    // so callers can index the result by any key of ledDisplayDic.
                    paramerterConfigDic.Add(commPort, new Dictionary<string, ParametersConfig>());
                    if (ledDisplayDic[commPort] == null || ledDisplayDic[commPort].Count < 0)
                    {
                        continue;
                    }
                    for (int sIndex = 0; sIndex < ledDisplayDic[commPort].Count; sIndex++)
                    {
                        if (null == ledDisplayDic[commPort][sIndex] || ledDisplayDic[commPort][sIndex].ScannerCount <= 0)
                        {
                            continue;
                        }
                        // Regions are reached through the screen's indexer from 0 to ScannerCount
                        // - 1, and null regions are skipped.
                        for (int scan = 0; scan < ledDisplayDic[commPort][sIndex].ScannerCount; scan++)
                        {
                            if (ledDisplayDic[commPort][sIndex][scan] == null)
                            {
                                continue;
                            }
                            tmpRegionInfo = ledDisplayDic[commPort][sIndex][scan];
                            sbAddr = GetSBAddr(commPort,tmpRegionInfo.SenderIndex, tmpRegionInfo.PortIndex, tmpRegionInfo.ConnectIndex);
                            // Dictionary.Add throws ArgumentException if two regions on one comm
                            // port produce the same address, e.g. the same sender, port and
                            // connect index on two screens.
                            paramerterConfigDic[commPort].Add(sbAddr, tmpParamConfig);
                        }
                    }
                }
            }
            #endregion
            else //使用单独配置
            {
                index = 0;
                foreach (string commPort in ledDisplayDic.Keys)
                {
                    // Same per-port setup as in shared mode, but here the setting is chosen per
                    // logical screen.
                    paramerterConfigDic.Add(commPort, new Dictionary<string, ParametersConfig>());
                    if (ledDisplayDic[commPort] == null || ledDisplayDic[commPort].Count < 0)
                    {
                        continue;
                    }
                    for (int sIndex = 0; sIndex < ledDisplayDic[commPort].Count; sIndex++)
                    {
                        if (null == ledDisplayDic[commPort][sIndex] || ledDisplayDic[commPort][sIndex].ScannerCount <= 0)
                        {
                            continue;
                        }

                        //查找显示屏下标
                        index = 0;
                        // Finds the first physical display whose CurConfigLedInfoIndexDic lists
                        // this screen's index, compared as a byte, under this comm port; if none
                        // matches, index stays 0 and the first display's setting is used.
                        for (int pIndex = 0; pIndex < physicalInfoList.Count; pIndex++)
                        {
                            if (physicalInfoList[pIndex] == null
                                || physicalInfoList[pIndex].CurConfigLedInfoIndexDic == null
                                || !physicalInfoList[pIndex].CurConfigLedInfoIndexDic.ContainsKey(commPort)
                                || !physicalInfoList[pIndex].CurConfigLedInfoIndexDic[commPort].Contains((byte)sIndex))
                            {
                                continue;
                            }
                            index = pIndex;
                            break;
                        }
                        // A null list or an index past its end falls back to a default
                        // OneDisplayMonitorSysData, e.g. a match at index 3 when only 2 settings
                        // are stored.
                        if (configInfo.AllDisplayMonitorSysDataList == null
                            || index >= configInfo.AllDisplayMonitorSysDataList.Count)
                        {
                            oneDisplayTempConfig = new OneDisplayMonitorSysData();
                        }
                        else
                        {
                            oneDisplayTempConfig = (OneDisplayMonitorSysData)configInfo.AllDisplayMonitorSysDataList[index].Clone();
                        }
                        if (oneDisplayTempConfig.MCFanInfo == null)
                        {
                            oneDisplayTempConfig.MCFanInfo = new ScanBdMonitoredParamUpdateInfo();
                        }
                        if (oneDisplayTempConfig.MCPowerInfo == null)
                        {
                            oneDisplayTempConfig.MCPowerInfo = new ScanBdMonitoredPowerInfo();
                        }
                        for (int scan = 0; scan < ledDisplayDic[commPort][sIndex].ScannerCount; scan++)
                        {
                            if (ledDisplayDic[commPort][sIndex][scan] == null)
                            {
                                continue;
                            }
                            
                            tmpRegionInfo = ledDisplayDic[commPort][sIndex][scan];

                            sbAddr = GetSBAddr(commPort, tmpRegionInfo.SenderIndex, tmpRegionInfo.PortIndex, tmpRegionInfo.ConnectIndex);

                            // Unlike shared mode, each board gets its own instance because counts
                            // may differ per address.
                            tmpParamConfig = new ParametersConfig();
                            if (oneDisplayTempConfig.IsUpdateMCStatus && oneDisplayTempConfig.IsUpdateFan)
                            {
                                // GetFanCount picks either the display-wide count or this
                                // address's own entry, depending on CountType.
                                tmpParamConfig.FanCount = GetFanCount(sbAddr, oneDisplayTempConfig.MCFanInfo);
                            }
                            else
                            {
                                tmpParamConfig.FanCount = 0;
                            }

                            if (oneDisplayTempConfig.IsUpdateMCStatus && oneDisplayTempConfig.IsUpdateMCVoltage)
                            {
                                // Resolved the same way as the fan count, from the display's power
                                // settings.
                                tmpParamConfig.PowerCount = GetPowerCount(sbAddr, oneDisplayTempConfig.MCPowerInfo);
                            }
                            else
                            {
                                tmpParamConfig.PowerCount = 0;
                            }

                            paramerterConfigDic[commPort].Add(sbAddr, tmpParamConfig);
                        }
                    }
                }

                // Both branches report success; the method returns false only from the null checks
                // at the top.
                return true;
            }
            return true;
        }

		/// <summary>
		/// 将配置信息转换为配置参数
		/// </summary>
		/// <param name="physicalInfoList">物理屏信息</param>
		/// <param name="paramerterConfigDic">配置显示屏中配置参数的数据结构</param>
		/// <param name="mcFanInfoList">风扇参数信息列表</param>
		/// <param name="mcPowerInfoList">电源参数信息...</param>
		/// <returns></returns>
		public static bool ConvertConfigParameters(List<PhysicalDisplayInfo> physicalInfoList, Dictionary<string, Dictionary<string, ParametersConfig>> paramerterConfigDic, out List<ScanBdMonitoredParamUpdateInfo> mcFanInfoList, out List<ScanBdMonitoredPowerInfo> mcPowerInfoList)
        {
            // Outputs are null whenever false is returned; unlike ConvertConfigInfo, empty inputs
            // also fail here.
            mcFanInfoList = null;
            mcPowerInfoList = null;
            if (physicalInfoList == null || physicalInfoList.Count <= 0)
            {
                return false;
            }

            if (paramerterConfigDic == null || paramerterConfigDic.Count <= 0)
            {
                return false;
            }
            mcFanInfoList = new List<ScanBdMonitoredParamUpdateInfo>();
            mcPowerInfoList = new List<ScanBdMonitoredPowerInfo>();
			ScanBoardRegionInfo regionInfo = null;
			ScanBdMonitoredParamUpdateInfo fanInfo = null;
			ScanBdMonitoredPowerInfo powerInfo = null;
            string sbAddr = "";

            for (int i = 0; i < physicalInfoList.Count; i++)
            {
                if (physicalInfoList[i] == null || physicalInfoList[i].LedInfoDic == null || physicalInfoList[i].LedInfoDic.Count <= 0)
                {
                    continue;
                }
                // One fan info and one power info are built per physical display that has a
                // non-empty LedInfoDic; skipped displays add nothing, so list positions match
                // physicalInfoList only when no display is skipped.
                fanInfo = new ScanBdMonitoredParamUpdateInfo();
                fanInfo.CountDicOfScanBd = new SerializableDictionary<string, byte>();
				// With CountType Different, GetFanCount reads CountDicOfScanBd, and SameCount 4 is
				// what it returns for an address missing from that dictionary.
				fanInfo.CountType = ScanBdMonitoredParamCountType.Different;
				fanInfo.SameCount = 4;

                powerInfo = new ScanBdMonitoredPowerInfo();
                powerInfo.CountDicOfScanBd = new SerializableDictionary<string, byte>();
                powerInfo.CountType = ScanBdMonitoredParamCountType.Different;
                powerInfo.SameCount = 4;
                foreach (string commPort in physicalInfoList[i].LedInfoDic.Keys)
                {
                    if (physicalInfoList[i].LedInfoDic[commPort] == null || physicalInfoList[i].LedInfoDic[commPort].Count <= 0)
                    {
                        continue;
                    }
                    //按发送卡->逻辑屏 进行读取
                    for (int index = 0; index < physicalInfoList[i].LedInfoDic[commPort].Count; index++)
                    {
                        if (physicalInfoList[i].LedInfoDic[commPort][index] == null
                            || physicalInfoList[i].LedInfoDic[commPort][index].ScannerCount <= 0)
                        {
                            continue;
                        }

                        for (int scan = 0; scan < physicalInfoList[i].LedInfoDic[commPort][index].ScannerCount; scan++)
                        {
                            regionInfo = physicalInfoList[i].LedInfoDic[commPort][index][scan];
                            if (regionInfo == null)
                            {
                                continue;
                            }
                            sbAddr = GetSBAddr(commPort, regionInfo.SenderIndex, regionInfo.PortIndex, regionInfo.ConnectIndex);

                            // Boards absent from paramerterConfigDic get no entry, so a later
                            // GetFanCount or GetPowerCount falls back to SameCount for them.
                            if (paramerterConfigDic.ContainsKey(commPort) && paramerterConfigDic[commPort].ContainsKey(sbAddr))
                            {
                                // Add throws on a repeated address within one physical display,
                                // e.g. the same region listed under two of its logical screens.
                                fanInfo.CountDicOfScanBd.Add(sbAddr, paramerterConfigDic[commPort][sbAddr].FanCount);

                                powerInfo.CountDicOfScanBd.Add(sbAddr, paramerterConfigDic[commPort][sbAddr].PowerCount);
                            }
                        }
                    }
                }
                // Added even when none of the display's addresses was found, leaving an empty
                // CountDicOfScanBd.
                mcFanInfoList.Add(fanInfo);

                mcPowerInfoList.Add(powerInfo);
            }

            return true;
        }       

		/// <summary>
		/// 获取扫描板风扇数目
		/// </summary>
		/// <param name="sbAddr">扫描板地址</param>
		/// <param name="fanInfo">风扇数目写入参数</param>
		/// <returns></returns>
		private static byte GetFanCount(string sbAddr, ScanBdMonitoredParamUpdateInfo fanInfo)
        {
            // A null fanInfo is replaced by a default instance, so the result then comes from that
            // instance's default CountType and SameCount.
            if (fanInfo == null)
            {
                fanInfo = new ScanBdMonitoredParamUpdateInfo();
            }
            // With CountType Same, every board gets SameCount; otherwise the address's own entry
            // wins and SameCount is the fallback, e.g. Different with {"COM3-0-1-2": 2} and
            // SameCount 4 returns 2 for that address and 4 for any other.
            if (fanInfo.CountType == ScanBdMonitoredParamCountType.Same)
            {
                return fanInfo.SameCount;
            }
            else
            {
                if (fanInfo.CountDicOfScanBd != null && fanInfo.CountDicOfScanBd.ContainsKey(sbAddr))
                {
                    return fanInfo.CountDicOfScanBd[sbAddr];
                }
                else
                {
                    return fanInfo.SameCount;
                }
            }
        }

		/// <summary>
		/// 获取扫描板电源数目
		/// </summary>
		/// <param name="sbAddr">扫描板地址</param>
		/// <param name="powerInfo">电源写入参数</param>
		/// <returns></returns>
		private static byte GetPowerCount(string sbAddr, ScanBdMonitoredPowerInfo powerInfo)
        {
            // Follows the same rules as GetFanCount, applied to the power settings.
            if (powerInfo == null)
            {
                powerInfo = new ScanBdMonitoredPowerInfo();
            }
            if (powerInfo.CountType == ScanBdMonitoredParamCountType.Same)
            {
                return powerInfo.SameCount;
            }
            else
            {
                if (powerInfo.CountDicOfScanBd != null && powerInfo.CountDicOfScanBd.ContainsKey(sbAddr))
                {
                    return powerInfo.CountDicOfScanBd[sbAddr];
                }
                else
                {
                    return powerInfo.SameCount;
                }
            }
        }

		/// <summary>
		/// 获取扫描板地址
		/// </summary>
		/// <param name="commPort">串口号</param>
		/// <param name="senderAddr">发送卡地址</param>
		/// <param name="portAddr">端口地址</param>
		/// <param name="sbAddr">扫描板地址</param>
		/// <returns></returns>
		private static string GetSBAddr(string commPort, byte senderAddr, byte portAddr, UInt16 sbAddr)
        {
            // Joins the four parts with AddrSeperate, e.g. comm port COM3, sender 1, port 2 and
            // board 15 give "COM3-1-2-15"; numbers are written in decimal without padding.
            return commPort + AddrSeperate + senderAddr.ToString() + AddrSeperate + portAddr.ToString() + AddrSeperate + sbAddr.ToString();
        }
    }
}
