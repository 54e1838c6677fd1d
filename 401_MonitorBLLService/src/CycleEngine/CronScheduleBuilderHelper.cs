/*
 * Turns a CycleConfig into a Quartz schedule for daily, monthly or weekly repetition at the
 * configured hour and minute, and yields null when the cycle type is none of these or the day list
 * gives nothing to schedule. Monthly cycles are built through SpecificDayOfAMonth, which writes a
 * cron expression from the day list.
 */
using Monitor.BLL.Common;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Monitor.BLL.Service.CycleEngine
{
    class CronScheduleBuilderHelper
    {
        /// <summary>
        /// 通过循环配置获取循环构造结构
        /// </summary>
        /// <param name="oneCycleConfig"></param>
        /// <returns></returns>
        internal static CronScheduleBuilder GetIScheduleBuilder(CycleConfig oneCycleConfig)
        {
            // Daily cycles use Hour and Minute as given; they are not range-checked here.
            if (oneCycleConfig.Cycle == PeriodType.Daily)
            {
                return CronScheduleBuilder.DailyAtHourAndMinute(oneCycleConfig.Hour, oneCycleConfig.Minute);
            }
            else if (oneCycleConfig.Cycle == PeriodType.Monthly)
            {
                // A monthly cycle with no days, or with days SpecificDayOfAMonth rejects, falls
                // through to the null at the end.
                if (oneCycleConfig.Sign != null && oneCycleConfig.Sign.Count != 0)
                {
                    CronExpression corn = SpecificDayOfAMonth(oneCycleConfig.Sign, oneCycleConfig.Hour, oneCycleConfig.Minute);
                    if (corn != null)
                    {
                        return CronScheduleBuilder.CronSchedule(corn);
                    }
                }
            }
            else if (oneCycleConfig.Cycle == PeriodType.Weekly)
            {
                if (oneCycleConfig.Sign != null && oneCycleConfig.Sign.Count != 0)
                {
                    var va = new List<DayOfWeek>();

                    foreach (var chilesn in oneCycleConfig.Sign)
                    {
                        // Values 0 to 6 map to .NET DayOfWeek, 0 being Sunday; others and repeats
                        // are skipped, so Sign [1, 1, 7, 3] gives Monday and Wednesday.
                        if (chilesn >= 0 && chilesn <= 6 && !va.Contains((DayOfWeek)chilesn))
                        {
                            va.Add((DayOfWeek)chilesn);
                        }
                    }

                    // If every value in Sign was dropped, there is no day to schedule and null is returned.
                    if (va.Count == 0)
                    {
                        return null;
                    }
                    return CronScheduleBuilder.AtHourAndMinuteOnGivenDaysOfWeek(oneCycleConfig.Hour, oneCycleConfig.Minute, va.ToArray());
                }
            }
            // Reached for other cycle types and for monthly or weekly cycles whose Sign is null or
            // empty.
            return null;
        }

        /// <summary>
        /// 生成每月指定日期循环的corn表达式
        /// </summary>
        /// <param name="day">指定日期</param>
        /// <param name="startHour"></param>
        /// <param name="startMinute"></param>
        /// <param name="startsecond"></param>
        /// <returns></returns>
        internal static CronExpression SpecificDayOfAMonth(List<int> day, int startHour, int startMinute, int startsecond = 0)
        {
            // Hour must be 0 to 23, minute 0 to 59 and each day 1 to 31; seconds are not checked
            // here.
            if (day.Count <= 0 || day.Any(d => d < 1 || d > 31) || startHour < 0 || startHour > 23 || startMinute < 0 || startMinute > 59)
            {

                return null;
            }

            // Fields are second, minute, hour, day of month, month and day of week; days [1, 15]
            // at 8:30 give "0 30 8 1,15 * ?", firing at 08:30:00 on the 1st and 15th of every
            // month. The '?' leaves day of week open because day of month is set.
            string corn = string.Format("{0} {1} {2} {3} * ?", startsecond, startMinute, startHour, string.Join(",", day));
            return new CronExpression(corn);
        }


    }
}
