using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// ClearView 等级与 master/slave 值对的映射 (written for the build: the tree does not hold this class; only the members its callers use). The screen-effect page
    /// fills ClearViewValMappingDict (levels -6..6); ScreenEffectAccessor turns a level read from the
    /// card back into its key, and a level to write into its pair.
    /// </summary>
    public class ClearViewValueMapping
    {
        public Dictionary<int, ClearViewValuePair> ClearViewValMappingDict { get; set; } = new Dictionary<int, ClearViewValuePair>();

        /// <summary>
        /// 由值对查找 ClearView 等级；没有相同的值对时返回 false
        /// </summary>
        public bool FindClearViewValueByPair(ClearViewValuePair pair, out int value)
        {
            value = 0;
            if (pair == null || ClearViewValMappingDict == null)
            {
                return false;
            }
            foreach (KeyValuePair<int, ClearViewValuePair> item in ClearViewValMappingDict)
            {
                if (item.Value != null && item.Value.MasterValue == pair.MasterValue && item.Value.SlaveValue == pair.SlaveValue)
                {
                    value = item.Key;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 由 ClearView 等级查找值对；没有该等级时返回 null
        /// </summary>
        public ClearViewValuePair FindClearViewValuePair(int value)
        {
            ClearViewValuePair pair;
            if (ClearViewValMappingDict != null && ClearViewValMappingDict.TryGetValue(value, out pair))
            {
                return pair;
            }
            return null;
        }
    }
}
