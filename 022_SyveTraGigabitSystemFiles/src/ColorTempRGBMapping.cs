using System;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 色温与红绿蓝亮度的一条对应（ColorTempRGBMapFileCreator读写的映射表中的一项）
    /// </summary>
    [Serializable]
    public class ColorTempRGBMapping
    {
        /// <summary>
        /// 色温值
        /// </summary>
        public int ColorTemp { get; set; }

        public int RedBright { get; set; }

        public int GreenBright { get; set; }

        public int BlueBright { get; set; }

        /// <summary>
        /// 此项的用途
        /// </summary>
        public ColorTempRGBMappingType MapType { get; set; }
    }
}
