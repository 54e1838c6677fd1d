using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 智能亮度公共方法 (written for the build: the tree does not hold this class; only the members
    /// its callers use).
    /// </summary>
    public class SmartBrightCommon
    {
        /// <summary>
        /// 由目标亮度在色温的亮度点中取最接近的一点 (the earlier point on a tie, as the manual
        /// colour-temperature page does); false when there is no point.
        /// </summary>
        public bool GetColorTempBrightInfo(int bright, List<ColorTempBrightInfo> brightInfos, out ColorTempBrightInfo brightInfo)
        {
            brightInfo = null;
            if (brightInfos == null)
            {
                return false;
            }
            int minDifference = int.MaxValue;
            foreach (ColorTempBrightInfo info in brightInfos)
            {
                if (info == null)
                {
                    continue;
                }
                int difference = System.Math.Abs(bright - info.BrightValue);
                if (difference < minDifference)
                {
                    minDifference = difference;
                    brightInfo = info;
                }
            }
            return brightInfo != null;
        }

        /// <summary>
        /// 将亮度点的电流增益写入芯片寄存器配置并返回其寄存器字节 (the VRed gain takes the red
        /// gain); null without a configuration or a point.
        /// </summary>
        public byte[] GetChipConfigBytes(ChipRegistorConfigBase chipConfig, ColorTempBrightInfo brightInfo)
        {
            if (chipConfig == null || brightInfo == null)
            {
                return null;
            }
            chipConfig.RedGain = (ushort)brightInfo.RedGain;
            chipConfig.GreenGain = (ushort)brightInfo.GreenGain;
            chipConfig.BlueGain = (ushort)brightInfo.BlueGain;
            chipConfig.VRedGain = (ushort)brightInfo.RedGain;
            return chipConfig.ToBytes();
        }
    }
}
