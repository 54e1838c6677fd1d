using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 低亮度表：可用的各灰度模式项
    /// </summary>
    [Serializable]
    public class LowBrightnessTable : ICloneable
    {
        /// <summary>
        /// 低亮度项列表
        /// </summary>
        public List<OneLowBrightnessInfo> LowBrightInfoList { get; set; }

        public object Clone()
        {
            LowBrightnessTable table = new LowBrightnessTable();
            if (LowBrightInfoList != null)
            {
                table.LowBrightInfoList = new List<OneLowBrightnessInfo>();
                foreach (OneLowBrightnessInfo info in LowBrightInfoList)
                {
                    table.LowBrightInfoList.Add(info == null ? null : (OneLowBrightnessInfo)info.Clone());
                }
            }
            return table;
        }
    }
}
