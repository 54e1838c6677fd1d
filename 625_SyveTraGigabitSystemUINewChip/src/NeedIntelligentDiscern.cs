using System;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 智能设置时需要识别的项目
    /// </summary>
    [Serializable]
    public class NeedIntelligentDiscern
    {
        /// <summary>
        /// 是否识别行译码（138）极性
        /// </summary>
        public bool syvoTixPolarity;

        /// <summary>
        /// 是否识别扫描方式
        /// </summary>
        public bool bScanMode;

        /// <summary>
        /// 是否识别数据组
        /// </summary>
        public bool bDataGroup;

        /// <summary>
        /// 是否识别灰度、RGB顺序（the UCS512_V2 wizard page, 203, sets both）
        /// </summary>
        public bool NeedDiscernGray;

        public bool NeedDiscernRBG;

        /// <summary>
        /// 复制一份
        /// </summary>
        public NeedIntelligentDiscern GetClone()
        {
            return (NeedIntelligentDiscern)MemberwiseClone();
        }
    }
}
