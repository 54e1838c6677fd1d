using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.IrregularModule.Model
{
    /// <summary>
    /// 模组通道、芯片与点数换算 (written for the build: the tree does not hold this class). A data
    /// group stores its load as channels per scan line (DataGroupDriverChipNumPair.DriverChipNum,
    /// the full TotalPointInTable when 350's ModuleUtil turns a regular module into an irregular
    /// one); each channel drives one point, and a driver chip has ChannelNumPerChip channels
    /// (16 for chips that ChipInherentProperty does not list, as ModuleUtil counts them).
    /// </summary>
    public static class ModuleHelper
    {
        private static readonly ChipInherentProperty ChipProperties = new ChipInherentProperty();

        private static int ChannelNumPerChip(ChipType chipType)
        {
            ChipInfo info;
            if (chipType != null && ChipProperties.ChipInherentPropertyDict.TryGetValue(chipType, out info) && info.ChannelNumPerChip > 0)
            {
                return info.ChannelNumPerChip;
            }
            return 16;
        }

        /// <summary>
        /// 通道数对应的点数
        /// </summary>
        public static int ChannelNumToPointNum(ChipType chipType, int channelNum)
        {
            return channelNum;
        }

        /// <summary>
        /// 点数对应的通道数
        /// </summary>
        public static int PointNumToChannelNum(ChipType chipType, int pointNum)
        {
            return pointNum;
        }

        /// <summary>
        /// 驱动芯片个数对应的每扫描行通道数
        /// </summary>
        public static int GetChannelNumPerScan(ChipType chipType, int driverChipNum)
        {
            return driverChipNum * ChannelNumPerChip(chipType);
        }

        /// <summary>
        /// 每扫描行通道数对应的驱动芯片个数（不足一个芯片的通道也占一个芯片）
        /// </summary>
        public static int GetDriverChipNumPerDataGroup(ChipType chipType, int channelNum)
        {
            int channelPerChip = ChannelNumPerChip(chipType);
            return (channelNum + channelPerChip - 1) / channelPerChip;
        }

        /// <summary>
        /// 各数据组每扫描行通道数的最大值（没有数据组时为走线表点数）
        /// </summary>
        public static int GetMaxChannelNumPerScan(LEDModuleProperty moduleProperty)
        {
            if (moduleProperty.DataGroupDriverChipNumPairArray == null || moduleProperty.DataGroupDriverChipNumPairArray.Length == 0)
            {
                return PointNumToChannelNum(moduleProperty.DriverChipType, moduleProperty.TotalPointInTable);
            }
            int max = 0;
            foreach (IrregularDataGroupDriverChipNumPair pair in moduleProperty.DataGroupDriverChipNumPairArray)
            {
                if (pair != null)
                {
                    max = Math.Max(max, pair.DriverChipNum);
                }
            }
            return max;
        }

        /// <summary>
        /// 按每扫描行通道数设置走线表点数
        /// </summary>
        public static void SetTotalPointInTable(LEDModuleProperty moduleProperty, int channelNum)
        {
            moduleProperty.TotalPointInTable = ChannelNumToPointNum(moduleProperty.DriverChipType, channelNum);
        }
    }
}
