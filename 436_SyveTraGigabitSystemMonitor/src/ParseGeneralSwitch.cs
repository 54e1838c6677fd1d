/*
 * Turns the low bits of a general switch status byte into one flag per switch, where a clear bit
 * means the switch is closed.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 一般开关量解析
    /// </summary>
    public class ParseGeneralSwitch
    {
        private static byte GeneralSwitchCount = 2;
        private static byte MaxGeneralSwitchBitCnt = 8;
        private static byte GetLowestBitData = 1;

        /// <summary>
        /// 解析监控卡一般开关量状态，位为0表示开关闭合
        /// </summary>
        /// <param name="generalStatus"></param>
        /// <param name="isConnectMC"></param>
        /// <param name="isGeneralSwitchClose"></param>
        /// <returns></returns>
        public static bool ParseMCGeneralSwitchStatus(byte generalStatus, bool isConnectMC, out List<bool> isGeneralSwitchClose)
        {
            isGeneralSwitchClose = new List<bool>();
            // A disconnected card yields an empty list but still returns true, so callers must
            // check Count before indexing.
            if (!isConnectMC)
            {
                return true;
            }
            // Min keeps the count within the 8 bits of a byte. With the present values it is 2.
            int switchCount = Math.Min(GeneralSwitchCount, MaxGeneralSwitchBitCnt);
            for (int bitIndex = 0; bitIndex < switchCount; bitIndex++)
            {
                // For example, generalStatus 0x02 gives bit 0 = 0, so closed is true, and bit 1 =
                // 1, so closed is false; the list is [true, false].
                bool isClose = ((generalStatus >> bitIndex) & GetLowestBitData) == 0;
                isGeneralSwitchClose.Add(isClose);
            }
            return true;
        }
    }
}
