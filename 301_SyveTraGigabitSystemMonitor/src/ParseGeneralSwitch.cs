/*
 * Turns the general-switch status byte read back from the MC into one closed-or-open flag per
 * switch, reading switch i from bit i, lowest bit first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// 监控数据的状态信息
    /// </summary>
    public class ParseGeneralSwitch
    {
        /// <summary>
        /// 功能开关个数
        /// </summary>
        static byte GeneralSwitchCount = 2;

        /// <summary>
        /// 每个通用开关用到的最大bit位个数
        /// </summary>
        static byte MaxGeneralSwitchBitCnt = 8;

        /// <summary>
        /// 获取最低位数据用到的常量
        /// </summary>
        static byte GetLowestBitData = 0x01;

        /// <summary>
        /// 解析MC端通用开关是否关闭
        /// </summary>
        /// <param name="generalStatus">从MC的状态回读获取的字节</param>
        /// <param name="isGeneralSwitchClose">MC端通用开关是否关闭</param>
        /// <returns>true 成功 false 失败</returns>
        public static bool ParseMCGeneralSwitchStatus(byte generalStatus, bool isConnectMC, out List<bool> isGeneralSwitchClose)
        {
            //初始化isGeneralSwitchClose
            isGeneralSwitchClose = new List<bool>();
            // With no MC connection the list stays empty but the call still reports success, so
            // callers see zero switches rather than an error.
            if (!isConnectMC)
            {
                return true;
            }

            // The loop count is min(2, 8) = 2, so only bits 0 and 1 are read. A clear bit means
            // closed, so 0x02 gives [true, false].
            for (int i = 0, tempCount = Math.Min(GeneralSwitchCount, MaxGeneralSwitchBitCnt); i < tempCount; i++)
            {
                if (((generalStatus >> i) & GetLowestBitData) == 0)
                {
                    isGeneralSwitchClose.Add(true);
                }
                else
                {
                    isGeneralSwitchClose.Add(false);
                }
            }
            return true;
        }
    }
}
