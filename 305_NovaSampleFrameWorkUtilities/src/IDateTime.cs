/*
 * Plain mutable holders for a calendar date, a time of day, and both together; nothing checks the
 * ranges given in the field comments. ITime also converts between its fields and a total
 * millisecond count. IDateTime owns one IDate and one ITime whose references are readonly but
 * whose fields its constructors set.
 */
using System;

namespace Nova.SampleFrameWork.Utilities
{
    public class IDate
    {

        /// <summary>
        /// Year[0-xxxx]
        /// </summary>
        public int Year;
        /// <summary>
        /// Month[1-12]
        /// </summary>
        public int Month;
        /// <summary>
        /// Day[1-31]
        /// </summary>
        public int Day;

        /// <summary>
        /// Zero month and day lie outside the documented ranges, so a default IDate is not a real
        /// calendar date.
        /// </summary>
        public IDate() : this(0, 0, 0)
        {

        }

        public IDate(int year, int month, int day)
        {
            this.Year = year;
            this.Month = month;
            this.Day = day;
        }

        public String toString()
        {
            // No zero padding, so it gives 2015-1-5 rather than 2015-01-05; the lowercase name
            // does not override Object.ToString.
            return this.Year.ToString() + "-" + this.Month.ToString() + "-" + this.Day.ToString();
        }
    }

    public class ITime
    {

        /// <summary>
        /// 小时
        /// </summary>
        public int Hour;
        /// <summary>
        /// 毫秒
        /// </summary>
        public int Millisecond;
        /// <summary>
        /// 分钟
        /// </summary>
        public int Minute;
        /// <summary>
        /// 秒
        /// </summary>
        public int Second;

        public ITime(int hour , int minute , int second , int millisecond)
        {
            Hour = hour;
            Minute = minute;
            Second = second;
            Millisecond = millisecond;
        }

        public ITime(int hour, int minute, int second) : this(hour, minute, second, 0)
        {

        }

        /// <summary>
        /// Leaves every field at 0.
        /// </summary>
        public ITime()
        {
            
        }

        /// <summary>
        /// Splits a millisecond count: 3723004 gives 1 h, 2 min, 3 s, 4 ms. Hours do not wrap at
        /// 24, so 90000000 gives hour 25; negative input gives negative parts.
        /// </summary>
        public static ITime fromMilliseconds(long milisc)
        {
            ITime time = new ITime();
            time.Millisecond = (int)(milisc % 1000);
            long temp = milisc / 1000;
            time.Hour = (int)(temp / 3600);
            temp %= 3600;
            time.Minute = (int)(temp / 60);
            time.Second = (int)(temp % 60);
            return time;
        }

        public static long toMilliseconds(ITime time)
        {
            // Inverse of fromMilliseconds; the casts to long keep large hour values from
            // overflowing int before the sum.
            return (long)time.Hour * 3600 * 1000 + (long)time.Minute * 60 * 1000 + (long)time.Second * 1000 + time.Millisecond;
        }
    }

    public class IDateTime
    {
        /// <summary>
        /// readonly fixes only the references; callers can still change the fields of date and
        /// time.
        /// </summary>
        public readonly IDate date = new IDate();
        public readonly ITime time = new ITime();
       

        /// <summary>
        /// Time class
        /// </summary>
        public IDateTime() : this(0, 0, 0, 0, 0, 0, 0)
        {
        }

        public IDateTime(int year, int month, int day, int hour, int minute, int second, int millisecond) 
        {
            this.date.Year = year;
            this.date.Month = month;
            this.date.Day = day;
            this.time.Hour = hour;
            this.time.Minute = minute;
            this.time.Second = second;
            this.time.Millisecond = millisecond;
        }


        public IDateTime(int year, int month, int day, int hour, int minute, int second) : this(year, month, day, hour, minute, second, 0)
        {
        }

    }

}
