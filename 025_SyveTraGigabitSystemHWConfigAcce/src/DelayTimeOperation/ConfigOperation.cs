using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace DelayTimeOperation
{
    /// <summary>
    /// 一项延时参数：the delay base of one operation, in milliseconds for a 32×32-pixel block
    /// (written for the build: the tree does not hold this class; only what the callers use).
    /// </summary>
    public class DelayTimeInfo
    {
        public string Key { get; set; }

        public int TimeBase { get; set; }
    }

    /// <summary>
    /// 延时参数配置：the delays of the long card operations (coefficient upload, flash store ...)
    /// that the program reads at start and the correction code scales by the area concerned
    /// (written for the build: the tree does not hold this class; only the members its callers
    /// use). While no list is loaded (_delayTimeList null) the callers fall back to the
    /// application settings of the same keys, by the same rule.
    /// PLACEHOLDER file: the tree gives neither its name nor its layout; this class reads a text
    /// file of "key=timeBase" lines ('#' starts a comment).
    /// </summary>
    public static class ConfigOperation
    {
        /// <summary>The list the program loaded at start; null when there is none.</summary>
        public static List<DelayTimeInfo> _delayTimeList;

        /// <summary>PLACEHOLDER name of the delay file, beside the program.</summary>
        public static string ProgramDataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DelayTimeConfig.ini");

        /// <summary>
        /// The delay of one operation for an area: area × timeBase / (32 × 32), the rule the
        /// callers apply to the settings' value. A key that the list lacks takes its time base
        /// from the application settings; with neither, the delay is 0.
        /// </summary>
        public static int GetDelayTimeInfo(List<DelayTimeInfo> delayTimeList, string key, int area)
        {
            int timeBase = 0;
            DelayTimeInfo info = delayTimeList == null ? null : delayTimeList.Find(d => d.Key == key);
            if (info != null)
            {
                timeBase = info.TimeBase;
            }
            else if (!int.TryParse(ConfigurationManager.AppSettings[key], out timeBase))
            {
                timeBase = 0;
            }
            return (int)((long)area * timeBase / 32 / 32);
        }

        /// <summary>
        /// Reads the delay file. A missing or unreadable file gives no list (null) and false.
        /// </summary>
        public static bool ReadScanBordInfoFromFile(string fileName, out List<DelayTimeInfo> delayTimeList)
        {
            delayTimeList = null;
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
            {
                return false;
            }
            List<DelayTimeInfo> list = new List<DelayTimeInfo>();
            foreach (string rawLine in File.ReadAllLines(fileName))
            {
                string line = rawLine;
                int comment = line.IndexOf('#');
                if (comment >= 0)
                {
                    line = line.Substring(0, comment);
                }
                int eq = line.IndexOf('=');
                if (eq <= 0)
                {
                    continue;
                }
                int timeBase;
                if (!int.TryParse(line.Substring(eq + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out timeBase))
                {
                    return false;
                }
                list.Add(new DelayTimeInfo { Key = line.Substring(0, eq).Trim(), TimeBase = timeBase });
            }
            delayTimeList = list;
            return true;
        }
    }
}
