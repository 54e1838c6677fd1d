using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_Capability_Base
    {
        /// <summary>
        /// 低灰增强名称，按LowGrayQueryMode的值取（LowGrayQueryName[(int)mode]），枚举的每个值都有一项：
        /// 前三种用芯片工具链(387)的名称，其余用枚举名。
        /// </summary>
        protected static Dictionary<int, string> LowGrayQueryName = CreateLowGrayQueryName();

        private static Dictionary<int, string> CreateLowGrayQueryName()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            names[(int)LowGrayQueryMode.None] = "不增强";
            names[(int)LowGrayQueryMode.GrayEnhance3] = "灰度增强3";
            names[(int)LowGrayQueryMode.GrayEnhance7] = "灰度增强7";
            foreach (LowGrayQueryMode mode in Enum.GetValues(typeof(LowGrayQueryMode)))
            {
                if (!names.ContainsKey((int)mode))
                {
                    names[(int)mode] = mode.ToString();
                }
            }
            return names;
        }
    }
}
