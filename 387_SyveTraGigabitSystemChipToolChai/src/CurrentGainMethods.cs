/*
 * Converts between the current-gain value shown in the XML and its register value, using two
 * ranges with different offsets.
 */
namespace SyveTra.GigabitSystem.ChipToolChainML
{
    public static class CurrentGainMethods
    {
        /// <summary>
        /// 通过XML文件中显示电流增益系数计算电流增益系数寄存器的值
        /// </summary>
        /// <param name="gain">XML文件中的电流增益系数</param>
        /// <returns>电流增益系数寄存器的值</returns>
        public static ushort CurrentGainToRegValue(int gain)
        {
            // Gains 0–85 map to 42–127. Higher gains skip 128–169, so 86 becomes 170.
            if (gain <= 85)
            {
                return (ushort)(gain + 42);
            }

            return (ushort)(gain + 84);
        }

        /// <summary>
        /// 通过电流增益系数寄存器的值计算XML文件中显示电流增益系数
        /// </summary>
        /// <param name="regValue">电流增益系数寄存器的值</param>
        /// <returns>XML文件中的电流增益系数</returns>
        public static ushort RegValueToCurrentGain(int regValue)
        {
            ushort gain;
            // Values below 42 give 0, and values above 255 give 171. The 128–169 gap, which
            // CurrentGainToRegValue never produces, uses offset 42, so 130 reads as 88.
            if (regValue <= 127 && regValue >= 42) gain = (ushort)(regValue - 42);
            else if (regValue >= 170 && regValue <= 255) gain = (ushort)(regValue - 84);
            else if (regValue > 255) gain = 171;
            else if (regValue > 127 && regValue < 170) gain = (ushort)(regValue - 42);
            else gain = 0;
            return gain;
        }
    }
}
