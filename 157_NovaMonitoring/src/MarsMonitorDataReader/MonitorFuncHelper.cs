/*
 * Holds small monitoring helpers and settings objects: a file comparison by MD5 digest, a
 * process-wide acquisition switch, containers describing monitor cards, power supplies and backup
 * power with their defaults, and two static thresholds for gamma brightness checks. The types
 * share no state and do not call one another; MonitorCardInfos and PowerInfos both hold lists of
 * OnePowerInfo.
 */
using Nova.Algorithms.CheckCodes;
using SyveTra.GigabitSubCard.FirstGenerateSubCard;
using System;
using System.Collections.Generic;

namespace Nova.Monitoring.MarsMonitorDataReader
{
    public class MonitorFuncHelper
    {
        /// <summary>
        /// Static and mutable, so every user of the class in the process sees one switch; it starts
        /// enabled.
        /// </summary>
        public static Boolean AllowAcquisitionData = true;

        /// <summary>
        /// 比较文件的MD5
        /// </summary>
        /// <param name="firstFileName"></param>
        /// <param name="secondFileName"></param>
        /// <returns></returns>
        public static bool IsMD5Equal(string firstFileName, string secondFileName)
        {
            string firstFileMd5 = "";
            // A failure to hash either file makes the result false, so two unreadable files
            // compare as not equal.
            if (MD5Helper.CreateMD5(firstFileName, ref firstFileMd5) != MD5Helper.FileMD5ErrorMode.Success)
                return false;
            string secondFileMd5 = "";
            if (MD5Helper.CreateMD5(secondFileName, ref secondFileMd5) != MD5Helper.FileMD5ErrorMode.Success)
                return false;

            // The digest strings are compared exactly as the helper returns them, using C#
            // ordinal, case-sensitive string equality.
            if (firstFileMd5 != secondFileMd5)
                return false;
            return true;
        }


    }

    public class MonitorCardInfos
    {
        public MonitorCardInfos()
        {
            MonitorCardCount = 1;
            IsSame = true;
            MonitorCardList = new List<OnePowerInfo>();
        }
        /// <summary>
        /// 监控卡个数
        /// </summary>
        public int MonitorCardCount { get; set; }

        /// <summary>
        /// 监控卡型号是否相同
        /// </summary>
        public bool IsSame { get; set; }

        /// <summary>
        /// 各个监控卡信息
        /// </summary>
        public List<OnePowerInfo> MonitorCardList { get; set; }
    }

    public class PowerInfos
    {
        public PowerInfos()
        {
            // The defaults assume three supplies of one model, but PowerList starts empty; this
            // class does not keep PowerCount and the list length in step.
            PowerCount = 3;
            isSame = true;
            PowerList = new List<OnePowerInfo>();
        }
        /// <summary>
        /// 电源个数
        /// </summary>
        public int PowerCount { get; set; }

        /// <summary>
        /// 电源型号是否相同
        /// </summary>
        public Boolean isSame { get; set; }

        /// <summary>
        /// 各个电源信息
        /// </summary>
        public List<OnePowerInfo> PowerList { get; set; }
    }

    [Serializable]
    public class BackPowerInfo
    {
        public BackPowerInfo()
        {
            BackPowerEnable = false;
            BackPowerCount = 2;
        }

        public bool BackPowerEnable { get; set; }
        public int BackPowerCount { get; set; }
    }

    public class StaticValue
    {
        public StaticValue()
        {
        }
        //重要参数：亮灯个数小于指定值进行参数优化
        public static int GammaBrightMinValueFor2053 = 13;
        /// <summary>
        /// 亮灯个数小于5%进行参数优化;
        /// </summary>
        public static int GammaBrightMinValuePercentFor2053 = 5;
    }
}
