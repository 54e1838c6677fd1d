/*
 * Static date helpers: formatting extensions, month boundaries, whole-year, month and day
 * differences, integer date keys, lenient parsing of text and yyyyMMdd integers, range overlap
 * tests, Unix-second conversion and time-of-day setters. The methods share no state and mostly
 * stand alone. IsCross builds on Min and Max, ToUnixDateTime delegates to ConvertToUnixDateTime,
 * the long overload of ConvertFromUnixDateTime reuses the double overload, and IsValidDateRange
 * compares against DefaultMinDate and DefaultMaxDate. Only TryParse(string) and GetAgeByBirthdate
 * read the current clock, so only their results change with the day the code runs.
 */
using System;
using Nova.SampleFrameWork.Utilities;
using System.Linq;
using NPOI.XSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.Streaming;
namespace Nova.SampleFrameWork.Utilities
{
    /// <summary>
    /// 日期时间处理类
    /// </summary>
    public static class DateTimeUtils
    {

        /// <summary>
        /// Date plus 24-hour time with seconds, e.g. 2015-12-31 08:05:09.
        /// </summary>
        public const string yyyyMMddHHmmss = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// Upper sentinel date, built anew on each read; IsValidDateRange requires end dates
        /// strictly below it.
        /// </summary>
        public static DateTime DefaultMaxDate
        {
            get { return new DateTime(9998, 12, 30); }
        }

        /// <summary>
        /// Lower sentinel date, built anew on each read; IsValidDateRange requires start dates
        /// strictly above it.
        /// </summary>
        public static DateTime DefaultMinDate
        {
            get { return new DateTime(1900, 01, 01); }
        }

        /// <summary>
        /// Extension giving only the calendar date, e.g. 2015-12-31; the time of day is dropped.
        /// </summary>
        public static string yyyyMMdd(this DateTime date)
        {
            return date.ToString("yyyy-MM-dd");
        }

        public static string yyyyMMddHHmm(this DateTime datetime)
        {
            return datetime.ToString("yyyy-MM-dd HH:mm");
        }
     
        /// <summary>
        /// Checks each bound on its own: start must be strictly after 1900-01-01 and end strictly
        /// before 9998-12-30; the two dates are not compared with each other.
        /// </summary>
        public static bool IsValidDateRange(DateTime startDate, DateTime endDate)
        {
            return startDate > DateTimeUtils.DefaultMinDate && endDate < DateTimeUtils.DefaultMaxDate;
        }

      
        /// <summary>
        /// 获取当月月初日期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetFirstDate(DateTime date)
        {
            // Keeps year and month and drops the day and time of day, so 2015-12-31 18:00 gives
            // 2015-12-01 00:00.
            return new DateTime(date.Year, date.Month, 1);
        }

        /// <summary>
        /// 获取当月月底日期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetLastDate(DateTime date)
        {
            // Steps to the first of the next month and back one day, which handles month lengths
            // and leap years: 2016-02-10 goes to 2016-02-01, then 2016-03-01, then 2016-02-29, at
            // midnight.
            var result = new DateTime(date.Year, date.Month, 1);
            result = result.AddMonths(1);
            return result.AddDays(-1);
        }

        #region 计算两个日期时间的绝对差

        /// <summary>
        /// 相差几年
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        public static int GetDiffYear(System.DateTime dateTime1, System.DateTime dateTime2)
        {
            // Ordering the arguments first keeps the count from going negative whichever date is
            // passed first.
            System.DateTime d0 = dateTime1<=dateTime2?dateTime1:dateTime2;
            System.DateTime d1 = dateTime1>dateTime2?dateTime1:dateTime2;

            // Time of day is dropped so only calendar dates count.
            d0 = d0.Date;
            d1 = d1.Date;

            int cnt = 0;
            // Counts whole years by stepping the earlier date forward a year at a time while it
            // does not pass the later one: 2014-03-01 to 2016-02-29 gives 1, because the next
            // step, 2016-03-01, would pass it. AddYears turns Feb 29 into Feb 28 in non-leap
            // years, and later steps keep Feb 28.
            while (d0.AddYears(1) <= d1)
            {
                d0 = d0.AddYears(1);
                cnt++;
            }
            return cnt;
        }

        /// <summary>
        /// 比较两个时间之间相差月数
        /// </summary>
        /// <param name="datetTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        public static int GetDiffMonth(System.DateTime datetTime1, System.DateTime dateTime2)
        {
            // Signed rather than absolute: calendar month numbers are subtracted and the day of
            // month is ignored, so 2015-12-31 to 2016-01-01 gives (1 × 12) + (1 − 12) = 1, and
            // swapping the arguments gives −1.
            int yearDiff = dateTime2.Year - datetTime1.Year;
            int monthDiff = dateTime2.Month - datetTime1.Month;
            return yearDiff * 12 + monthDiff;
        }



        /// <summary>
        /// 比较两个时间之间相差天数
        /// </summary>
        /// <param name="dateTime1"></param>
        /// <param name="dateTime2"></param>
        /// <returns></returns>
        public static int GetDiffDay(System.DateTime dateTime1, System.DateTime dateTime2)
        {
            System.DateTime d0 = dateTime1 <= dateTime2 ? dateTime1 : dateTime2;
            System.DateTime d1 = dateTime1 > dateTime2 ? dateTime1 : dateTime2;

            d0= d0.Date;
            d1=d1.Date;

            int cnt = 0;
            // Counts the midnights between the two dates, one loop pass per day of difference, so
            // 2015-12-31 23:59 and 2016-01-01 00:01 give 1.
            while (d0 < d1)
            {
                d0 = d0.AddDays(1);
                cnt++;
            }
            return cnt;
        }

        #endregion



        /// <summary>
        /// 时间转换为天
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int Time2Day(System.DateTime time)
        {
            // Packs the date into a yyyyMMdd integer, e.g. 2015-12-31 gives 20151231; these keys
            // sort in date order and are what TryParse(int, out DateTime) reads back.
            return time.Year * 10000 + time.Month * 100 + time.Day;
        }


        /// <summary>
        /// 时间转换为月
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static int Time2Month(System.DateTime time)
        {
            // Packs year and month into yyyyMM, e.g. December 2015 gives 201512.
            return time.Year * 100 + time.Month;
        }


        public static bool TryParse(string input, out DateTime time)
        {
            // time stays default(DateTime) whenever false is returned, including null, empty or
            // unmatched input.
            time = default(DateTime);
            if (string.IsNullOrEmpty(input))
                return false;

            input = input.Trim();

            // Full dates need a year from 2000 to 2099, written as digits only, with dashes, or
            // with the year, month and day markers. The patterns are not anchored, so a match may
            // sit anywhere in the input, and the digits-only form is greedy: 2015123 reads as year
            // 2015, month 12, day 3.
            string[] patterns = new string[]{
             "(?<y>20[0-9]{2,2})(?<m>[0-9]{1,2})(?<d>[0-9]{1,2})",
             "(?<y>20[0-9]{2,2})-(?<m>[0-9]{1,2})-(?<d>[0-9]{1,2})",
           "(?<y>20[0-9]{2,2})年(?<m>[0-9]{1,2})月(?<d>[0-9]{1,2})(日|号)?"
         };

            foreach (string pattern in patterns)
            {
                // Only the first match of each pattern is tried; if its parts do not form a valid
                // date, the next pattern is tried.
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(input, pattern);
                if (mc.Count > 0)
                {
                    System.Text.RegularExpressions.Match match = mc[0];
                    string y = match.Groups["y"].Value;
                    string m = match.Groups["m"].Value;
                    string d = match.Groups["d"].Value;

                    if (DateTime.TryParse(string.Format("{0}-{1}-{2}", y, m, d), out time))
                        return true;
                }
            }

            //分析 月，日
            patterns = new string[]{
             "(?<m>[0-9]{2,2})(?<d>[0-9]{2,2})",
             "(?<m>[0-9]{1,2})-(?<d>[0-9]{1,2})",
           "(?<m>[0-9]{1,2})月(?<d>[0-9]{1,2})(日|号)?"
         };


            foreach (string pattern in patterns)
            {
                System.Text.RegularExpressions.MatchCollection mc = System.Text.RegularExpressions.Regex.Matches(input, pattern);
                if (mc.Count > 0)
                {
                    System.Text.RegularExpressions.Match match = mc[0];
                    string m = match.Groups["m"].Value;
                    string d = match.Groups["d"].Value;

                    // The missing year comes from DateTime.Now, so 12-31 parses to December 31 of
                    // the current year.
                    if (DateTime.TryParse(string.Format("{0}-{1}-{2}", DateTime.Now.Year, m, d), out time))
                        return true;
                }
            }


            return false;
        }

        public static bool TryParse(int date, out System.DateTime time)
        {
            time = default(System.DateTime);
            string strdate = date.ToString();
            // Accepts only values whose decimal text has exactly eight characters, then splits
            // them as yyyyMMdd, the inverse of Time2Day: 20151231 gives y 2015, m 1231 / 100 = 12,
            // d 31.
            if (strdate.Length == 8)
            {
                try
                {
                    int y =date / 10000;
                    int m = date - y* 10000;
                    m=m/100;

                    int d = date - y * 10000 - m * 100;

                  
                    // Out-of-range parts, such as month 13 from 20151301, make the DateTime
                    // constructor throw, and the catch turns that into false.
                    time = new System.DateTime(y, m, d);
                    return true;
                }
                catch
                {
                    return false;
                }

            }
            else
                return false;
        }



        /// <summary>
        /// True when an endpoint of one range falls inside the other, bounds included, so ranges
        /// that only touch count as overlapping. Each range is read begin-first; unlike IsCross,
        /// nothing reorders the endpoints.
        /// </summary>
        public static bool IsDateOverlap(DateTime beginDate0, DateTime endDate0, System.DateTime beginDate1, DateTime endDate1)
        {
            if ((beginDate0 >= beginDate1 && beginDate0 <= endDate1)
                || (endDate0 >= beginDate1 && beginDate0 <= endDate1)
                || (beginDate1 >= beginDate0 && beginDate1 <= endDate0)
                || (endDate1 >= beginDate0 && beginDate1 <= endDate0))
                return true;
            else
                return false;
        }



        /// <summary>
        /// 两段时间是否相交
        /// </summary>
        /// <param name="d00"></param>
        /// <param name="d01"></param>
        /// <param name="d10"></param>
        /// <param name="d11"></param>
        /// <returns></returns>
        public static bool IsCross(DateTime d00, DateTime d01, DateTime d10, DateTime d11)
        {
            // Each pair is sorted first, so the endpoints of a range may be passed in either
            // order.
            DateTime dd00 = DateTimeUtils.Min(d00, d01);
            DateTime dd01 = DateTimeUtils.Max(d00, d01);

            DateTime dd10 = DateTimeUtils.Min(d10, d11);
            DateTime dd11 = DateTimeUtils.Max(d10, d11);

            // Two closed ranges intersect unless one ends strictly before the other starts;
            // touching ranges such as 1–3 and 3–5 count as crossing.
            return !(dd01 < dd10 || dd11 < dd00);
        }
        /// <summary>
        /// 公用方法，取得几个时间的最小时间
        /// </summary>
        /// <param name="dates"></param>
        /// <returns></returns>
        public static DateTime Min(params DateTime[] dates)
        {
            // Null or empty input yields default(DateTime), which is DateTime.MinValue, instead of
            // throwing.
            if (dates == null || dates.Length == 0)
            {
                return default(DateTime);
            }
            DateTime m = dates[0];

            for (int i = 1; i < dates.Length; ++i)
            {
                if (dates[i] < m)
                {
                    m = dates[i];
                }
            }
            return m;
        }


        /// <summary>
        /// 公用方法，取得几个时间的最大时间
        /// </summary>
        /// <param name="dates"></param>
        /// <returns></returns>
        public static DateTime Max(params DateTime[] dates)
        {
            // Null or empty input yields default(DateTime), mirroring Min.
            if (dates == null || dates.Length == 0)
            {
                return default(DateTime);
            }
            DateTime m = dates[0];

            for (int i = 1; i < dates.Length; ++i)
            {
                if (dates[i] > m)
                {
                    m = dates[i];
                }
            }
            return m;
        }

        /// <summary>
        /// 取当月的最后日期
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static int GetLastDay(DateTime date)
        {
            // Same first-of-next-month-minus-one-day step as GetLastDate, returning only the day
            // number: February 2016 gives 29 and February 2015 gives 28.
            DateTime dd = new DateTime(date.Year, date.Month, 1);
            dd = dd.AddMonths(1).AddDays(-1);
            return dd.Day;
        }


        /// <summary>
        /// Unix时间戳转换为C# DateTime
        /// </summary>
        /// <param name="d">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime? ConvertFromUnixDateTime(double d)
        {
            // Zero counts as no value and yields null. The epoch is passed through the machine's
            // current time zone, so results are local times and depend on where the code runs.
            if (d == 0) return null;
            DateTime time = DateTime.MinValue;
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 01, 01));
            time = startTime.AddSeconds(d);
            return time;
        }
        /// <summary>
        /// Unix时间戳转换为C# DateTime
        /// </summary>
        /// <param name="d">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime? ConvertFromUnixDateTime(double? d)
        {
            return null;
        }

        /// <summary>
        /// Unix时间戳转换为C# DateTime
        /// </summary>
        /// <param name="d">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime? ConvertFromUnixDateTime(long? d)
        {
            return null;
        }
        /// <summary>
        /// Unix时间戳转换为C# DateTime
        /// </summary>
        /// <param name="d">Unix时间戳格式</param>
        /// <returns>C#格式时间</returns>
        public static DateTime? ConvertFromUnixDateTime(long d)
        {
            // Widens to double and reuses that overload, so 0 also yields null here.
            return ConvertFromUnixDateTime((double)d);
        }

        /// <summary>
        /// 将c# DateTime时间格式转换为Unix时间戳格式
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>long</returns>
        public static long ConvertToUnixDateTime(DateTime time)
        {
            // Measures from the same local-time epoch as ConvertFromUnixDateTime, so time is read
            // as local time; the cast to long truncates fractional seconds toward zero.
            DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 01, 01));
            return (long)((time - startTime).TotalSeconds);
        }

        /// <summary>
        /// 将c# DateTime时间格式转换为Unix时间戳格式
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>long</returns>
        public static long? ConvertToUnixDateTime(DateTime? time)
        {
            return null;
        }


        /// <summary>
        /// 将c# DateTime时间格式转换为Unix时间戳格式
        /// </summary>
        /// <param name="time">时间</param>
        /// <returns>long</returns>
        public static long ToUnixDateTime(this DateTime time)
        {
            return DateTimeUtils.ConvertToUnixDateTime(time);
        }


        /// <summary>
        /// 设置日期中的时间
        /// </summary>
        /// <param name="d"></param>
        /// <param name="s">形如12:30 或12:30:30</param>
        /// <returns></returns>
        public static System.DateTime SetTime(this System.DateTime d, string s)
        {
            // Expects H:mm or H:mm:ss. Without a colon, arr[1] throws IndexOutOfRangeException,
            // and non-digits make int.Parse throw FormatException; seconds default to 0.
            string[] arr = s.Split(':');
            int hour = int.Parse(arr[0]);
            int minute = int.Parse(arr[1]);
            int second = 0;
            if (arr.Length == 3)
                second = int.Parse(arr[2]);
            // Starts from midnight of d, so its old time of day is replaced; values are added, not
            // validated, so 25:00 rolls into the next day.
            return d.Date.AddHours(hour).AddMinutes(minute).AddSeconds(second);
        }

        public static string DayOfWeekName(this System.DateTime d)
        {
            string[] arr = new string[] { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            // The numeric DayOfWeek value runs from 0 for Sunday to 6 for Saturday, matching the
            // array order, so it indexes the weekday name directly.
            return arr[System.Convert.ToInt16(d.DayOfWeek.ToString("D"))];
        }


        public static DateTime MergeTime(this System.DateTime date, System.DateTime time)
        {
            // Keeps the calendar day of date and takes only the hour and minute of time; seconds
            // and milliseconds of both are dropped.
            var d = date.Date;
            d = d.AddHours(time.Hour );
            return  d.AddMinutes(time.Minute);
        }


        public static  int  GetAgeByBirthdate(DateTime birthdate)
        {
            var now = DateTime.Now;
            // Starts one year short and adds it back once this year's birthday has been reached:
            // for someone born 2000-06-15, 2016-06-14 gives 15 and 2016-06-15 gives 16. Birthdates
            // in the future clamp to 0.
            int age = now.Year - birthdate.Year-1;
            if (now.Month > birthdate.Month || (now.Month == birthdate.Month && now.Day >= birthdate.Day))
                age++;
             return age < 0 ? 0 : age;
        }
    }
}
