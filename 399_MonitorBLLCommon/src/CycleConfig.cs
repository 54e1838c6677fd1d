/*
 * Schedule for a repeating job: a period type, the marker values for that period, a start hour and
 * minute, and a delay in seconds before the first run. JobMark is text derived from Hour and
 * Minute and is rebuilt whenever either of them is set; it stays null until one is.
 */
using Monitor.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Common
{
    /// <summary>
    /// 循环任务参数
    /// </summary>
    public class CycleConfig
    {
        public string JobMark { get; set; }

        #region 循环周期
        /// <summary>
        /// 循环周期
        /// </summary>
        public PeriodType Cycle { get; set; }

        /// <summary>
        /// 任务开始的标记位，如Day为每几天，Week1-7七天，Month为每几月
        /// </summary>
        public List<int> Sign { get; set; }

        private int _hour = 0;//任务开始的时间
        /// <summary>
        /// 任务开始的时间的时
        /// </summary>
        public int Hour {
            get {
                return _hour;
            }
            set {
                _hour = value;
                CreateJobMark();
            }
        }

        private int _minute = 0;
        /// <summary>
        /// 任务开始的时间的分
        /// </summary>
        public int Minute {
            get {
                return _minute;
            }
            set {
                _minute = value;
                CreateJobMark();
            }
        }
        private int  _repeatSecond = 0;
        /// <summary>
        /// 第一个周期多少秒后执行
        /// </summary>
        public int RepeatSecond {
            get {
                return _repeatSecond;
            }

            set {
                _repeatSecond = value;
            }
        }
        #endregion

        public CycleConfig()
        {
        }

        /// <summary>
        /// Format is hour, dash, minute with no padding: setting Hour to 8 gives "8-0", and then
        /// setting Minute to 5 gives "8-5". A JobMark assigned directly is overwritten by the next
        /// change to Hour or Minute, while RepeatSecond does not touch it.
        /// </summary>
        private void CreateJobMark()
        {
            JobMark = string.Format("{0}-{1}", Hour, Minute);
        }
    }
}
