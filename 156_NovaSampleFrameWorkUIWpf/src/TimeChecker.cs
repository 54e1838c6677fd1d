/*
 * Times an action with the wall clock and prints its start, end and elapsed milliseconds to the
 * console. The tagged overload also records each duration under its tag in a static map, which the
 * average, maximum and minimum queries read. The map is shared by all callers for the life of the
 * process, and nothing removes records.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 协程时间检测
    /// </summary>
    public static class TimeChecker
    {
        static Dictionary<string, List<double>> timeMap = new Dictionary<string, List<double>>();

        /// <summary>
        /// 打印协程执行时间
        /// </summary>
        public static void PrintMethodExecuteTime(Action executeAction)
        {
            // DateTime.Now has coarse resolution, so very short actions can report 0 ms.
            var start = DateTime.Now;
            // A null action is still timed and printed, giving a duration of about zero.
            if (executeAction != null) executeAction();
            var end = DateTime.Now;

            Console.WriteLine($"协程入口时间：{start.ToString("[yyyy-MM-dd]HH:mm:ss.ffff")}\r\n"
                            + $"协程出口时间：{end.ToString("[yyyy-MM-dd]HH:mm:ss.ffff")}\r\n"
                            + $"协程执行时间：{(end - start).TotalMilliseconds}ms");
        }

        /// <summary>
        /// 打印并记录工作事件
        /// </summary>
        public static void PrintMethodExecuteTime(Action executeAction, string tag)
        {
            var start = DateTime.Now;
            if (executeAction != null) executeAction();
            var end = DateTime.Now;
            // For example, a start of 10:00:00.1000 and an end of 10:00:00.1250 give 25.
            var timeSpan = (end - start).TotalMilliseconds;
            Console.WriteLine($"协程入口时间：{start.ToString("[yyyy-MM-dd]HH:mm:ss.ffff")}\r\n"
                            + $"协程出口时间：{end.ToString("[yyyy-MM-dd]HH:mm:ss.ffff")}\r\n"
                            + $"协程执行时间：{timeSpan}ms\r\n"
                            + $"检测说明：{tag}");
            // The first use of a tag creates its list and later uses append to it. A null tag
            // throws here, after the output has already been printed.
            if (timeMap.ContainsKey(tag))
            {
                timeMap[tag].Add(timeSpan);
            }
            else
            {
                timeMap.Add(tag, new List<double>() { timeSpan });
            }
        }

        /// <summary>
        /// 计算记录的平均时间
        /// </summary>
        public static double CalcAverageTime(string tag)
        {
            // An unknown tag returns 0 instead of throwing, which looks the same as a real 0 ms
            // average. A null tag throws in ContainsKey.
            if (!timeMap.ContainsKey(tag) || timeMap[tag].Count == 0)
            {
                return 0;
            }

            // For example, recorded durations 5, 12 and 7 give an average of 8.
            return timeMap[tag].Average();
        }

        /// <summary>
        /// 计算最大时间
        /// </summary>
        public static double CalcMaxTime(string tag)
        {
            if (!timeMap.ContainsKey(tag) || timeMap[tag].Count == 0)
            {
                return 0;
            }

            // For the recorded durations 5, 12 and 7 this returns 12.
            return timeMap[tag].Max();
        }

        /// <summary>
        /// 计算最小时间
        /// </summary>
        public static double CalcMinTime(string tag)
        {
            if (!timeMap.ContainsKey(tag) || timeMap[tag].Count == 0)
            {
                return 0;
            }

            // For the recorded durations 5, 12 and 7 this returns 5.
            return timeMap[tag].Min();
        }
    }
}
