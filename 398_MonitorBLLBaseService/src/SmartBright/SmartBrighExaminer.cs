/*
 * Keeps the outcome of the latest smart-brightness adjustment and decides whether it warrants an
 * alarm. Update records a readback with the configured percent and the actual value, UpdateFaild
 * records a failed readback, and both store a fresh log and stamp the time of day.
 * IsNeedInspection asks for a new check once the interval has passed, and IsAlarm judges the
 * stored log.
 */
using System;
using Monitor.HWAccesser.Common.SmartBright;

namespace Monitor.BLL.BaseService.SmartBright
{
    internal class SmartBrighExaminer
    {
        public struct ExaminerLog
        {
            public bool IsActualBrightValid;
            public SmartBrightAdjustType Type;
            public byte ConfigBrightValue;
            public byte ActualBrightValue;

            public ExaminerLog(bool isActualBrightValid, SmartBrightAdjustType type, byte configBrightValue, byte actualBrightValue)
            {
                IsActualBrightValid = isActualBrightValid;
                Type = type;
                ConfigBrightValue = configBrightValue;
                ActualBrightValue = actualBrightValue;
            }
        }

        /// <summary>
        /// The default log has IsActualBrightValid false, so IsAlarm reports an alarm until the
        /// first update.
        /// </summary>
        private ExaminerLog _examinerLog = new ExaminerLog();
        /// <summary>
        /// Seconds, compared with seconds since midnight.
        /// </summary>
        private int _interval = 300;

        private double TimeOfDayTotalSeconds
        {
            get { return DateTime.Now.TimeOfDay.TotalSeconds; }
        }

        private double _lastUpdateTime;

        internal bool IsNeedInspection()
        {
            // Abs makes a midnight rollover count as elapsed: last 86390, now 10 gives 86380 >
            // 300.
            if (Math.Abs(TimeOfDayTotalSeconds - _lastUpdateTime) > _interval)
            {
                return true;
            }
            return false;
        }

        private void Update(ExaminerLog examinerLog)
        {
            _examinerLog = examinerLog;
            _lastUpdateTime = TimeOfDayTotalSeconds;
        }

        internal bool IsAlarm()
        {
            Func<ExaminerLog, bool> checkAlarm = log =>
            {
                if (!log.IsActualBrightValid)
                {
                    return true;
                }
                // Other adjustment types alarm only on a failed readback.
                if (log.Type == SmartBrightAdjustType.ByBrightnessLevel)
                {
                    if (log.ConfigBrightValue != log.ActualBrightValue)
                        return true;
                }
                return false;
            };

            return checkAlarm(_examinerLog);
        }

        internal void Update(SmartBrightAdjustType scheduleType, float brightPercent, byte globalValue)
        {
            var log = new ExaminerLog(true, scheduleType, BrightValueHelper.BrightPercentToValue(brightPercent), globalValue);
            Update(log);
        }

        internal void UpdateFaild(SmartBrightAdjustType scheduleType, float brightPercent)
        {
            var log = new ExaminerLog(false, scheduleType, BrightValueHelper.BrightPercentToValue(brightPercent), 0);
            Update(log);
        }
    }
}
