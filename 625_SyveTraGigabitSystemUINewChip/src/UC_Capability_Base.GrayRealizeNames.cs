using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_Capability_Base
    {
        /// <summary>
        /// 灰度实现方式名称，按GrayRealizeType的值取（GrayRealizeName[(int)type]），枚举的每个值都有一项：
        /// 前四种用扫描板配置访问的名称表，4、5 取枚举注释，6 为行交替，其余用枚举名；芯片画面可改写自己的项。
        /// </summary>
        protected static Dictionary<int, string> GrayRealizeName = CreateGrayRealizeName();

        /// <summary>
        /// OE描述项集合（所有能力集画面共用），画面把它交给各自的扫描板能力类计算子场。
        /// </summary>
        private static List<OEDiscriptionItem> _oeDiscriptionItemList = new List<OEDiscriptionItem>();

        /// <summary>
        /// OE描述项集合
        /// </summary>
        public List<OEDiscriptionItem> OEDiscriptionItemList
        {
            get { return _oeDiscriptionItemList; }
            set { _oeDiscriptionItemList = value; }
        }

        private static Dictionary<int, string> CreateGrayRealizeName()
        {
            Dictionary<int, string> names = new Dictionary<int, string>();
            names[(int)GrayRealizeType.Traditional] = "传统灰度";
            names[(int)GrayRealizeType.HGHR] = "改进灰度";
            names[(int)GrayRealizeType.GrayFrist] = "低灰优先";
            names[(int)GrayRealizeType.Blance] = "性能均衡";
            names[(int)GrayRealizeType.Photograph] = "摄影方式";
            names[(int)GrayRealizeType.BrightEfficiency] = "高对比方式";
            names[(int)GrayRealizeType.Alternate4Line] = "行交替";
            foreach (GrayRealizeType type in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (!names.ContainsKey((int)type))
                {
                    names[(int)type] = type.ToString();
                }
            }
            return names;
        }
    }
}
