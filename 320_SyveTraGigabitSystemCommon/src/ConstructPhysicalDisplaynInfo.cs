/*
 * Builds the list of physical screens from LED controller info grouped by serial port and from the
 * configured super displays. When no super display is given, every LED entry on every port becomes
 * its own physical screen. Otherwise each super display becomes one physical screen that gathers
 * the LED entries its sub-screens resolve to, and only the LED entries that no sub-screen claimed
 * are added as single screens after that. Sub-screens are tied to ports by looking up their sender
 * serial number in a reversed copy of the port-to-serial map, so super displays can only be
 * resolved when that map is supplied.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 构造物理屏显示类
    /// </summary>
    public class ConstructPhysicalDisplaynInfo
    {
        /// <summary>
        /// 构造物理屏
        /// </summary>
        /// <param name="screenInfoDic">Led设置的信息</param>
        /// <param name="supperDisplayInfoList">逻辑屏信息</param>
        /// <returns>List(PhysicalDisplayInfo)</returns>
        public static List<PhysicalDisplayInfo> ConstructPhysicalDisplay(Dictionary<string, List<ILEDDisplayInfo>> screenInfoDic,
            List<SupperDisplayInfo> supperDisplayInfoList)
        {
            // Passing no port-to-serial map means no sub-screen can be matched to a port, so super
            // displays yield no physical screens and only the unclaimed LED entries remain.
            return ConstructPhysicalDisplay(screenInfoDic, supperDisplayInfoList, null);
        }

        /// <summary>
        /// 构造物理屏
        /// </summary>
        /// <param name="screenInfoDic">Led设置的信息</param>
        /// <param name="supperDisplayInfoList">逻辑屏信息</param>
        /// <param name="commPortSNList">所有的串口序列号信息：&lt;commport,sn&gt;</param>
        /// <returns>List(PhysicalDisplayInfo)</returns>
        public static List<PhysicalDisplayInfo> ConstructPhysicalDisplay(Dictionary<string, List<ILEDDisplayInfo>> screenInfoDic,
            List<SupperDisplayInfo> supperDisplayInfoList, Dictionary<string, string> commPortSNList)
        {
            // Reversed lookup keyed by upper-cased serial number with the port name as value, so
            // sender serials match regardless of letter case; it stays null when no map is given.
            Dictionary<string, string> commportSNDic = null;
            if (commPortSNList != null)
            {
                commportSNDic = new Dictionary<string, string>();
                foreach (KeyValuePair<string, string> item in commPortSNList)
                {
                    // If two ports report the same serial number, ignoring case, the first one
                    // enumerated keeps the entry and later ones are dropped.
                    if (!commportSNDic.ContainsKey(item.Value.ToUpper()))
                    {
                        commportSNDic.Add(item.Value.ToUpper(), item.Key);
                    }
                }
            }
            List<PhysicalDisplayInfo> physicalList = new List<PhysicalDisplayInfo>();
            PhysicalDisplayInfo onePhysicalScreen = null;
            // Without super displays, each LED entry becomes a single-entry physical screen with
            // no combine info.
            if (supperDisplayInfoList == null || supperDisplayInfoList.Count <= 0)   //如果超大屏不存在
            {
                if (screenInfoDic == null || screenInfoDic.Count <= 0)
                {
                    return physicalList;
                }
                //如果超大屏不存在，直接
                foreach (String commportName in screenInfoDic.Keys)
                {
                    if (screenInfoDic[commportName] == null || screenInfoDic[commportName].Count <= 0)
                    {
                        continue;
                    }
                    // Example: port "COM3" with serial "S1" and its entry at index 10 gives the
                    // name "COM3-11" (1-based) and the serial "S1-0A" (0-based, two hex digits).
                    for (byte i = 0; i < screenInfoDic[commportName].Count; i++)
                    {
                        onePhysicalScreen = new PhysicalDisplayInfo();
                        onePhysicalScreen.PhysicalScreenName = commportName + "-" + (i + 1).ToString();
                        onePhysicalScreen.PhysicalScreenSN = GetCommportToSN(commPortSNList, commportName, i);
                        onePhysicalScreen.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                        onePhysicalScreen.LedInfoDic.Add(commportName, new List<ILEDDisplayInfo>());
                        onePhysicalScreen.LedInfoDic[commportName].Add(screenInfoDic[commportName][i]);
                        onePhysicalScreen.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
                        onePhysicalScreen.CurConfigLedInfoIndexDic.Add(commportName, new List<byte>());
                        onePhysicalScreen.CurConfigLedInfoIndexDic[commportName].Add(i);
                        onePhysicalScreen.ScreenCombineInfo = null;
                        physicalList.Add(onePhysicalScreen);
                    }
                }
            }
            else
            {
                // screenList collects "port-index" keys, with the index 0-based in decimal, for
                // every LED entry any super display claims; the pass over leftover entries below
                // skips those keys.
                String commPort = "";
                byte senderScreenIndex = 0;
                int screenCount = 0;
                List<String> screenList = new List<string>();
                for (int i = 0; i < supperDisplayInfoList.Count; i++)
                {
                    // Null super displays and those with no screens produce nothing.
                    if (supperDisplayInfoList[i] == null || supperDisplayInfoList[i].ScreenCount <= 0)
                    {
                        continue;
                    }
                    onePhysicalScreen = new PhysicalDisplayInfo();
                    onePhysicalScreen.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                    onePhysicalScreen.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
                    onePhysicalScreen.PhysicalScreenSN = supperDisplayInfoList[i].SupperDisplaySN;
                    onePhysicalScreen.PhysicalScreenName = supperDisplayInfoList[i].SupperDisplayName;
                    screenCount = supperDisplayInfoList[i].ScreenCount;
                    // Each sub-screen is read through the indexer, which returns null for a slot
                    // past the end of the list, so such slots are skipped like null ones.
                    for (byte j = 0; j < screenCount; j++)
                    {
                        if (supperDisplayInfoList[i][j] == null)
                        {
                            continue;
                        }

                        // A sub-screen whose sender serial has no known port is skipped; with no
                        // port map every lookup fails.
                        if (!GetSNToCommport(commportSNDic, supperDisplayInfoList[i][j].FirstSenderSN, out commPort))
                        {
                            continue;
                        }
                        // Writes the resolved port back into the caller's sub-screen object, so
                        // the input list is changed by this call.
                        supperDisplayInfoList[i][j].CommPortName = commPort;
                        senderScreenIndex = supperDisplayInfoList[i][j].ScreenIndex;
                        // Both dictionaries get a key for the port together, so each LedInfoDic
                        // list stays parallel to its CurConfigLedInfoIndexDic list of indexes.
                        if (!onePhysicalScreen.LedInfoDic.ContainsKey(commPort))
                        {
                            onePhysicalScreen.LedInfoDic.Add(commPort, new List<ILEDDisplayInfo>());
                            onePhysicalScreen.CurConfigLedInfoIndexDic.Add(commPort, new List<byte>());

                        }
                        // The claim key uses the same format as the leftover check at the end, for
                        // example "COM3-10" for index 10.
                        screenList.Add(commPort + "-" + senderScreenIndex.ToString());
                        onePhysicalScreen.CurConfigLedInfoIndexDic[commPort].Add(senderScreenIndex);
                        // A null placeholder is added when the port or index has no LED entry, so
                        // the entry and index lists keep equal lengths.
                        if (screenInfoDic == null || !screenInfoDic.ContainsKey(commPort))
                        {
                            onePhysicalScreen.LedInfoDic[commPort].Add(null);
                        }
                        else if (screenInfoDic[commPort] == null || senderScreenIndex >= screenInfoDic[commPort].Count)
                        {
                            onePhysicalScreen.LedInfoDic[commPort].Add(null);
                        }
                        else
                        {
                            onePhysicalScreen.LedInfoDic[commPort].Add(screenInfoDic[commPort][senderScreenIndex]);
                        }
                    }

                    // Removes null sub-screen slots from the caller's super display and stepping k
                    // back by one rechecks the slot that moved into position k; ScreenCount is
                    // then reset to the new length.
                    for (int k = 0; k < supperDisplayInfoList[i].LedScreenInfoList.Count; k++)
                    {
                        if (supperDisplayInfoList[i].LedScreenInfoList[k] == null)
                        {
                            supperDisplayInfoList[i].LedScreenInfoList.RemoveAt(k);
                            k--;
                        }
                    }
                    supperDisplayInfoList[i].ScreenCount = (byte)supperDisplayInfoList[i].LedScreenInfoList.Count();
                    // The clone keeps a separate copy, so later edits to the caller's super
                    // display do not reach this physical screen.
                    onePhysicalScreen.ScreenCombineInfo = (SupperDisplayInfo)supperDisplayInfoList[i].Clone();
                    // A super display is kept only if at least one of its sub-screens resolved to
                    // a port.
                    if (onePhysicalScreen.LedInfoDic.Count > 0)
                    {
                        physicalList.Add(onePhysicalScreen);
                    }
                }
                // Every LED entry not claimed by any super display is added as its own physical
                // screen, built the same way as in the branch without super displays.
                if (screenInfoDic != null)
                {
                    foreach (string commportName in screenInfoDic.Keys)
                    {
                        if (screenInfoDic[commportName] == null || screenInfoDic[commportName].Count <= 0)
                        {
                            continue;
                        }
                        for (byte i = 0; i < screenInfoDic[commportName].Count; i++)
                        {
                            if (!screenList.Contains(commportName + "-" + i.ToString()))
                            {
                                onePhysicalScreen = new PhysicalDisplayInfo();
                                onePhysicalScreen.PhysicalScreenName = commportName + "-" + (i + 1).ToString();
                                onePhysicalScreen.PhysicalScreenSN = GetCommportToSN(commPortSNList, commportName, i);
                                onePhysicalScreen.LedInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                                onePhysicalScreen.LedInfoDic.Add(commportName, new List<ILEDDisplayInfo>());
                                onePhysicalScreen.LedInfoDic[commportName].Add(screenInfoDic[commportName][i]);
                                onePhysicalScreen.CurConfigLedInfoIndexDic = new Dictionary<string, List<byte>>();
                                onePhysicalScreen.CurConfigLedInfoIndexDic.Add(commportName, new List<byte>());
                                onePhysicalScreen.CurConfigLedInfoIndexDic[commportName].Add(i);
                                onePhysicalScreen.ScreenCombineInfo = null;
                                physicalList.Add(onePhysicalScreen);
                            }
                        }
                    }
                }
            }

            return physicalList;
        }

        /// <summary>
        /// 构造物理屏
        /// </summary>
        /// <param name="screenInfoSerDic">Led设置的信息</param>
        /// <param name="supperDisplayInfoList">逻辑屏信息</param>
        /// <param name="commPortSNList">所有的串口序列号信息：&lt;commport,sn&gt;</param>
        /// <returns>List(PhysicalDisplayInfo)</returns>
        public static List<PhysicalDisplayInfo> ConstructPhysicalDisplay(SerializableDictionary<string, List<ILEDDisplayInfo>> screenInfoSerDic,
            List<SupperDisplayInfo> supperDisplayInfoList, Dictionary<string, string> commPortSNList)
        {
            // Unlike the plain-dictionary overload, a null or empty dictionary here returns an
            // empty list even when super displays are given.
            if (screenInfoSerDic == null || screenInfoSerDic.Count == 0)
            {
                return new List<PhysicalDisplayInfo>();
            }
            // Copies the entries into a plain dictionary; the value lists are shared, not copied.
            Dictionary<string, List<ILEDDisplayInfo>> screenInfoDic = new Dictionary<string, List<ILEDDisplayInfo>>();
            foreach (KeyValuePair<string, List<ILEDDisplayInfo>> kv in screenInfoSerDic)
            {
                screenInfoDic[kv.Key] = kv.Value;
            }
            
            return ConstructPhysicalDisplay(screenInfoDic, supperDisplayInfoList,commPortSNList);
        }

        /// <summary>
        /// 获取物理屏的物理名称
        /// </summary>
        /// <param name="physical"></param>
        /// <returns></returns>
        public static String GetPhysicalName(PhysicalDisplayInfo physical, string replaceName)
        {
            // Returns an empty string for a missing screen or one with no LED entries.
            if (physical == null || physical.LedInfoDic == null || physical.LedInfoDic.Count == 0)
            {
                return string.Empty;
            }
            String physicalScreenName = string.Empty;
            // For a screen built from a single LED entry, the name comes from the first port key
            // enumerated and the first index stored for it: port "COM3", replaceName "Screen" and
            // index 0 give "COM3-Screen1". This relies on CurConfigLedInfoIndexDic having the same
            // key with at least one index, which the builder above ensures.
            if (physical.ScreenCombineInfo == null || physical.ScreenCombineInfo.ScreenCount <= 0)
            {
                foreach (String commport in physical.LedInfoDic.Keys)
                {
                    physicalScreenName = commport + "-" + replaceName + (physical.CurConfigLedInfoIndexDic[commport][0] + 1).ToString();
                    break;
                }
            }
            else
            {
                physicalScreenName = physical.PhysicalScreenName;
            }
            return physicalScreenName;
        }

        /// <summary>
        /// 根据通信口名称获取序列号
        /// </summary>
        /// <param name="commport"></param>
        /// <returns></returns>
        private static string GetCommportToSN(Dictionary<string, string> commportList, string commport, int screenIndex)
        {
            // The serial is looked up by port and suffixed with the 0-based index in two uppercase
            // hex digits; for example serial "S1" and index 10 give "S1-0A". Returns an empty
            // string when there is no map or the port is unknown.
            if (commportList != null && commportList.ContainsKey(commport))
            {
                return commportList[commport] + "-" + screenIndex.ToString("X2");
            }
            return string.Empty;
        }

        /// <summary>
        /// 根据序列号获取通信口名称
        /// </summary>
        /// <param name="sn"></param>
        /// <returns></returns>
        private static bool GetSNToCommport(Dictionary<string, string> snList, string sn, out string commport)
        {
            // Upper-cases the serial so it matches the upper-cased keys of the reversed map; on a
            // miss the port is set to an empty string and false is returned.
            if (snList != null && snList.ContainsKey(sn.ToUpper()))
            {
                commport = snList[sn.ToUpper()];
                return true;
            }
            commport = string.Empty;
            return false;
        }
    }
}
