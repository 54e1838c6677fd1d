using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// 一种灰度配置（灰度位数、每刷新的分场数、芯片）下灰度表各子场的OE宽度
    /// </summary>
    public class GrayScaleInfoBase
    {
        /// <summary>
        /// 选择的灰度位数
        /// </summary>
        public int SeleteGrayBit { get; set; }

        /// <summary>
        /// 每刷新的分场数
        /// </summary>
        public int PartNumPerRef { get; set; }

        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipType ConfigChipType { get; set; }

        /// <summary>
        /// 各子场的OE宽度
        /// </summary>
        public List<GrayBitInfo> GrayBitInfoList { get; set; }

        public GrayScaleInfoBase()
        {
            GrayBitInfoList = new List<GrayBitInfo>();
        }

        /// <summary>
        /// 灰度位数、分场数与芯片相同即为同一配置
        /// </summary>
        public override bool Equals(object obj)
        {
            GrayScaleInfoBase other = obj as GrayScaleInfoBase;
            if (other == null)
            {
                return false;
            }
            return SeleteGrayBit == other.SeleteGrayBit
                && PartNumPerRef == other.PartNumPerRef
                && ConfigChipType == other.ConfigChipType;
        }

        public override int GetHashCode()
        {
            int chipHash = (object)ConfigChipType == null ? 0 : ConfigChipType.GetHashCode();
            return (SeleteGrayBit * 397) ^ (PartNumPerRef * 31) ^ chipHash;
        }
    }
}
