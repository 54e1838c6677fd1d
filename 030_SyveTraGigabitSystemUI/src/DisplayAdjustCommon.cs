/*
 * Flattens a physical display's per-key LED entries into per-key address lists, one method for
 * screen ports and one for senders. Both walk LedInfoDic the same way: they skip null or empty
 * lists and null entries, ask each entry for its address list through an out parameter, and merge
 * the non-empty results under that entry's key.
 */
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    public static class DisplayAdjustCommon
    {
        /// <summary>
        /// Returns an empty dictionary for a null display. A key appears in the result only if at
        /// least one of its entries yields a non-empty port list, so keys whose entries all yield
        /// nothing are left out.
        /// </summary>
        public static Dictionary<string, List<ScreenPortAddrInfo>> GetAllScreenPortAddrDic(PhysicalDisplayInfo physicalDisplayInfo)
        {
            Dictionary<string, List<ScreenPortAddrInfo>> result = new Dictionary<string, List<ScreenPortAddrInfo>>();
            if (physicalDisplayInfo == null)
            {
                return result;
            }
            foreach (string key in physicalDisplayInfo.LedInfoDic.Keys)
            {
                if (physicalDisplayInfo.LedInfoDic[key] == null || !(physicalDisplayInfo.LedInfoDic[key].Count > 0))
                {
                    continue;
                }
                for (int i = 0; i < physicalDisplayInfo.LedInfoDic[key].Count; i++)
                {
                    if (physicalDisplayInfo.LedInfoDic[key][i] == null)
                    {
                        continue;
                    }
                    physicalDisplayInfo.LedInfoDic[key][i].GetScreenPortAddrInfo(out var screenPortAddrInfoList);
                    if (screenPortAddrInfoList != null && screenPortAddrInfoList.Count != 0)
                    {
                        // The first non-empty list for a key is stored itself, not a copy, and
                        // lists from later entries of that key are appended to it in entry order.
                        // For example, lists of 2 and then 3 items end up as one list of 5.
                        if (result.ContainsKey(key))
                        {
                            result[key].AddRange(screenPortAddrInfoList);
                        }
                        else
                        {
                            result.Add(key, screenPortAddrInfoList);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Mirrors the port method step for step, so its null, empty and merge rules are the same;
        /// only the call made on each entry differs.
        /// </summary>
        public static Dictionary<string, List<ScreenSenderAddrInfo>> GetAllScreenSenderAddrDic(PhysicalDisplayInfo physicalDisplayInfo)
        {
            Dictionary<string, List<ScreenSenderAddrInfo>> result = new Dictionary<string, List<ScreenSenderAddrInfo>>();
            if (physicalDisplayInfo == null)
            {
                return result;
            }
            foreach (string key in physicalDisplayInfo.LedInfoDic.Keys)
            {
                if (physicalDisplayInfo.LedInfoDic[key] == null || !(physicalDisplayInfo.LedInfoDic[key].Count > 0))
                {
                    continue;
                }
                for (int i = 0; i < physicalDisplayInfo.LedInfoDic[key].Count; i++)
                {
                    if (physicalDisplayInfo.LedInfoDic[key][i] == null)
                    {
                        continue;
                    }
                    physicalDisplayInfo.LedInfoDic[key][i].GetScreenSenderAddrInfo(out var screenSenderAddrInfoList);
                    if (screenSenderAddrInfoList != null && screenSenderAddrInfoList.Count != 0)
                    {
                        if (result.ContainsKey(key))
                        {
                            result[key].AddRange(screenSenderAddrInfoList);
                        }
                        else
                        {
                            result.Add(key, screenSenderAddrInfoList);
                        }
                    }
                }
            }
            return result;
        }
    }
}
