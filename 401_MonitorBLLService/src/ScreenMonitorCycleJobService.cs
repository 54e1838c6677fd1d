/*
 * Schedules the periodic screen-monitor reads on one Quartz scheduler, created on first need, and
 * records under a string key every job detail it creates so the jobs can later be removed or fired
 * on demand. ConfigCycle turns a screen's ScreenMonitorCycleConfig into one or more
 * ScreenMonitorCycleReader jobs grouped under the screen's SN. ConfigFixCycle manages a single
 * ScreenFixInfoCycleReader job under a fixed key, and ConfigOnceCycle queues a one-off read that
 * is kept out of the table. The delete and trigger methods act only through _spotJobTable.
 * ConfigFixCycle, ConfigCycle, DeleteCycle and DeleteALLCycle hold JobObj while they touch the
 * scheduler field and the table.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.ScreenMonitor;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;

namespace Monitor.BLL.Service
{
    /// <summary>
    /// 屏体监控循环任务服务
    /// </summary>
    class ScreenMonitorCycleJobService
    {
        #region 用于指行正常监控任务
        /// <summary>
        /// 监控循环任务调度器
        /// </summary>
        private IScheduler _spotScheduler;
        /// <summary>
        /// 用于保存屏体监控循环任务
        /// </summary>
        private Dictionary<string, List<IJobDetail>> _spotJobTable = new Dictionary<string, List<IJobDetail>>();
        /// <summary>
        /// 监控循环任务调度器的锁
        /// </summary>
        private object JobObj = new object();
        /// <summary>
        /// 屏体监控循环任务服务单例
        /// </summary>
        private static ScreenMonitorCycleJobService _service = new ScreenMonitorCycleJobService();
        /// <summary>
        /// 屏体监控循环任务服务对象
        /// </summary>
        public static ScreenMonitorCycleJobService Service
        {
            get
            {
                return _service;
            }
        }

        /// <summary>
        /// Private, so the static _service instance is the only one and every caller shares its
        /// scheduler and job table.
        /// </summary>
        private ScreenMonitorCycleJobService()
        {
        }
        #endregion

        #region 系统当前加载屏体信息周期刷新机制
        /// <summary>
        /// 配置屏体列表循环刷新任务
        /// </summary>
        /// <param name="sec"></param>
        public void ConfigFixCycle(int sec)
        {
            lock (JobObj)
            {
                // A sec of 0 stops the fixed-cycle refresh. Its job is removed from the scheduler
                // and from the table, and nothing new is scheduled.
                if (sec == 0)
                {
                    if (_spotScheduler != null)
                    {
                        DeleteJob(new JobKey("ScreenFixInfoCycleReader_ALL"));
                    }
                    if (_spotJobTable.ContainsKey("ScreenFixInfoCycleReader_ALL"))
                    {
                        _spotJobTable.Remove("ScreenFixInfoCycleReader_ALL");
                    }
                    return;
                }
                // Created on first need with the default StdSchedulerFactory settings, and only
                // started at the end of the method.
                if (_spotScheduler == null)
                {
                    ISchedulerFactory factory = new StdSchedulerFactory();
                    _spotScheduler = factory.GetScheduler().GetAwaiter().GetResult();
                }
                ITrigger trigger = null;
                // Fires immediately, then every sec seconds with no end. For example, sec 60 gives
                // runs at start, at +60 s, at +120 s and so on.
                trigger = trigger = TriggerBuilder.Create().StartNow().WithSimpleSchedule(x => x.WithIntervalInSeconds(sec).RepeatForever()).Build();

                // The fixed name ScreenFixInfoCycleReader_ALL is both the Quartz job key and the
                // table key, so at most one such job is tracked.
                IJobDetail job = JobBuilder.Create<ScreenFixInfoCycleReader>().WithIdentity("ScreenFixInfoCycleReader_ALL").Build();

                // An older job under the same key has to leave the scheduler first, because Quartz
                // refuses to store a second job with an existing key. The table entry is replaced
                // only when that delete reports success, and the new job is scheduled either way.
                if (_spotJobTable.ContainsKey("ScreenFixInfoCycleReader_ALL"))
                {
                    if (_spotScheduler.DeleteJob(new JobKey("ScreenFixInfoCycleReader_ALL")).GetAwaiter().GetResult())
                    {
                        _spotJobTable["ScreenFixInfoCycleReader_ALL"] = new List<IJobDetail>() { job };

                    }
                }
                else
                {
                    _spotJobTable.Add("ScreenFixInfoCycleReader_ALL", new List<IJobDetail>() { job });
                }

                _spotScheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                // Start is skipped on a scheduler that has been shut down, because Quartz cannot
                // restart one. On a scheduler that is already running, Start changes nothing.
                if (!_spotScheduler.IsShutdown)
                {
                    _spotScheduler.Start().GetAwaiter().GetResult();
                }
            }
        }

        #endregion
        /// <summary>
        /// 配置屏体监控循环任务
        /// </summary>
        /// <param name="config"></param>
        public void ConfigCycle(ScreenMonitorCycleConfig config)
        {
            if (config != null)
            {
                lock (JobObj)
                {
                    ITrigger trigger;

                    // A PeriodType of None or a disabled monitor means the screen should have no
                    // jobs. Every job listed under its SN is deleted, the entry is dropped and the
                    // method returns. Config, PeriodConfig and Address must be non-null here, or
                    // this line and the SN lookups throw.
                    if (config.PeriodConfig.PeriodType == MonitorPeriodType.None || !config.Config.IsMonitorEnable)
                    {
                        if (_spotScheduler != null)
                        {
                            if (_spotJobTable.ContainsKey(config.Address.SN))
                            {
                                foreach (var item in _spotJobTable[config.Address.SN])
                                {
                                    DeleteJob(item.Key);
                                }
                                _spotJobTable.Remove(config.Address.SN);
                            }
                
                        }
                        return;
                    }
                    // Any earlier jobs for this SN are removed before new ones are built.
                    // Reconfiguring therefore replaces the schedule rather than adding to it, and
                    // the new job keys cannot clash with old ones.
                    if (_spotJobTable.ContainsKey(config.Address.SN))
                    {
                        foreach (var item in _spotJobTable[config.Address.SN])
                        {
                            DeleteJob(item.Key);
                        }
                        _spotJobTable.Remove(config.Address.SN);

                    }
                    if (_spotScheduler == null)
                    {
                        ISchedulerFactory factory = new StdSchedulerFactory();
                        _spotScheduler = factory.GetScheduler().GetAwaiter().GetResult();
                    }

                    trigger = null;
                    // SecCycle gives one job keyed by the plain SN. It fires now and then every
                    // RefreshPeriod seconds.
                    if (config.PeriodConfig.PeriodType == MonitorPeriodType.SecCycle)
                    {

                        trigger = trigger = TriggerBuilder.Create().StartNow().WithSimpleSchedule(x => x.WithIntervalInSeconds(config.PeriodConfig.RefreshPeriod).RepeatForever()).Build();
                        IJobDetail job = JobBuilder.Create<ScreenMonitorCycleReader>().WithIdentity(config.Address.SN).Build();
                        // Quartz makes the job's JobDataMap available to the job at run time, so
                        // the config travels with the job under ScreenCycleConfigTag. Every job of
                        // one screen holds the same config object.
                        job.JobDataMap.Put(ScreenMonitorCycleConfig.ScreenCycleConfigTag, config);
                        // After the removal above the SN has no entry, so the Add branch runs
                        // here. The append branch matters in SpecialCycle, where later jobs join
                        // the list that the first job created.
                        if (_spotJobTable.ContainsKey(config.Address.SN))
                        {
                            if (_spotJobTable[config.Address.SN] == null)
                            {
                                _spotJobTable[config.Address.SN] = new List<IJobDetail>();
                            }
                            _spotJobTable[config.Address.SN].Add(job);
                        }
                        else
                        {
                            _spotJobTable.Add(config.Address.SN, new List<IJobDetail>() { job });
                        }

                        _spotScheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                    }
                    else if (config.PeriodConfig.PeriodType == MonitorPeriodType.SpecialCycle)
                    {
                        // Each CycleConfigs item yields one job if it is Daily, or one job per
                        // value in Sign if it is Weekly or Monthly. All of these go into the
                        // single list under the SN, which is what DeleteCycle and the next
                        // ConfigCycle call remove.
                        foreach (var item in config.PeriodConfig.CycleConfigs)
                        {
                            if (item.Cycle == PeriodType.Daily)
                            {
                                // Daily uses a cron trigger at Hour:Minute every day. The trigger
                                // and the job are both named SN, a space, then JobMark; for
                                // example, SN A1 with JobMark m gives "A1 m".
                                trigger = TriggerBuilder.Create()
                                    .WithIdentity(config.Address.SN + " " + item.JobMark)
                                .StartNow()
                                .WithSchedule(CronScheduleBuilder.DailyAtHourAndMinute(item.Hour, item.Minute)).Build();
                                IJobDetail job = JobBuilder.Create<ScreenMonitorCycleReader>().WithIdentity(config.Address.SN + " " + item.JobMark).Build();
                                job.JobDataMap.Put(ScreenMonitorCycleConfig.ScreenCycleConfigTag, config);
                                if (_spotJobTable.ContainsKey(config.Address.SN))
                                {
                                    if (_spotJobTable[config.Address.SN] == null)
                                    {
                                        _spotJobTable[config.Address.SN] = new List<IJobDetail>();
                                    }
                                    _spotJobTable[config.Address.SN].Add(job);
                                }
                                else
                                {
                                    _spotJobTable.Add(config.Address.SN, new List<IJobDetail>() { job });
                                }

                                _spotScheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                            }
                            else {
                                foreach (var sign in item.Sign)
                                {  
                                    // Weekly casts sign to DayOfWeek, where 0 is Sunday and 6 is
                                    // Saturday. Sign 1 with Hour 8 and Minute 30 therefore fires
                                    // on Mondays at 08:30.
                                    if (item.Cycle == PeriodType.Weekly )
                                    {
                                        trigger = TriggerBuilder.Create()
                                           .WithIdentity(config.Address.SN + " " + sign + item.Cycle.ToString()+item.JobMark)
                                       .StartNow()
                                       .WithSchedule(CronScheduleBuilder.WeeklyOnDayAndHourAndMinute((DayOfWeek)sign,item.Hour,item.Minute)).Build();
                                    }
                                    else if (item.Cycle == PeriodType.Monthly)
                                    {
                                        // Monthly takes sign as the day of the month. For example,
                                        // sign 15 fires on the 15th at Hour:Minute.
                                        trigger = TriggerBuilder.Create()
                                          .WithIdentity(config.Address.SN + " " + sign + item.Cycle.ToString() + item.JobMark)
                                      .StartNow()
                                      .WithSchedule(CronScheduleBuilder.MonthlyOnDayAndHourAndMinute(sign, item.Hour, item.Minute)).Build();
                                    }
                                    // The name joins SN, a space, sign, the cycle's enum name and
                                    // JobMark. SN A1, sign 3, Weekly and JobMark m give "A1
                                    // 3Weeklym". Including sign keeps the jobs for different days
                                    // of one item apart.
                                    IJobDetail job = JobBuilder.Create<ScreenMonitorCycleReader>().WithIdentity(config.Address.SN + " " + sign + item.Cycle.ToString() + item.JobMark).Build();
                                    job.JobDataMap.Put(ScreenMonitorCycleConfig.ScreenCycleConfigTag, config);
                                    if (_spotJobTable.ContainsKey(config.Address.SN))
                                    {
                                        if (_spotJobTable[config.Address.SN] == null)
                                        {
                                            _spotJobTable[config.Address.SN] = new List<IJobDetail>();
                                        }
                                        _spotJobTable[config.Address.SN].Add(job);
                                    }
                                    else
                                    {
                                        _spotJobTable.Add(config.Address.SN, new List<IJobDetail>() { job });
                                    }

                                    _spotScheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                                }
                            
                            }
                        }
                    }
                    if (!_spotScheduler.IsShutdown)
                    {
                        _spotScheduler.Start().GetAwaiter().GetResult();
                    }
                }
            }
        }
        /// <summary>
        /// 配置屏体监控单次读取任务
        /// </summary>
        /// <param name="config"></param>
        public void ConfigOnceCycle(ScreenMonitorCycleConfig config)
        {
           
            {
                if (_spotScheduler == null)
                {
                    ISchedulerFactory factory = new StdSchedulerFactory();
                    _spotScheduler = factory.GetScheduler().GetAwaiter().GetResult();
                }
                ITrigger trigger = null;

                // Fires once, right away. A repeat count of 0 means a single firing, so the 1 s
                // interval never takes effect.
                trigger = trigger = TriggerBuilder.Create().StartNow().WithSimpleSchedule(x => x.WithIntervalInSeconds(1).WithRepeatCount(0)).Build();
                // The key is the SN followed by two spaces and "OnceCycle". This job is never
                // added to _spotJobTable, so DeleteCycle, TriggerCycle, TriggerALLCycle and
                // DeleteALLCycle do not see it.
                IJobDetail job = JobBuilder.Create<ScreenMonitorCycleReader>().WithIdentity(config.Address.SN+"  OnceCycle").Build();
                // While a job with this key still exists, a read is taken to be in progress and
                // only a debug line is written. Quartz drops a non-durable job once no trigger
                // refers to it, and after that the next call can schedule the job again.
                if (!_spotScheduler.CheckExists(job.Key).GetAwaiter().GetResult())
                {
                    job.JobDataMap.Put(ScreenMonitorCycleConfig.ScreenCycleConfigTag, config);
                    _spotScheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                    // TriggerJob fires the job at once through a separate one-off trigger, on top
                    // of the trigger scheduled just before it.
                    _spotScheduler.TriggerJob(job.Key).GetAwaiter().GetResult();
                }
                else
                {
                    Debug.WriteLine("正在读取");
                }
            }
          
        }
        /// <summary>
        /// 删除屏体监控循环任务
        /// </summary>
        /// <param name="configmark"></param>
        public void DeleteCycle(string configmark)
        {
            lock (JobObj)
            {
                // configmark is a table key, either a screen SN or ScreenFixInfoCycleReader_ALL.
                // Entries are only added after the scheduler exists, so a null scheduler means
                // there is nothing to remove.
                if (_spotScheduler != null)
                {
                    if (_spotJobTable.ContainsKey(configmark))
                    {
                        foreach (var item in _spotJobTable[configmark])
                        {
                            DeleteJob(item.Key);
                        }
                        _spotJobTable.Remove(configmark);

                    }
                }
            }
        }
        /// <summary>
        /// 删除所有的屏体监控任务
        /// </summary>
        public void DeleteALLCycle()
        {
            lock (JobObj)
            {
                // Removes the jobs of every entry, the fixed-cycle job included.
                foreach (var keyvaluepair in _spotJobTable)
                {
                    if (_spotScheduler != null)
                    {

                        foreach (var item in keyvaluepair.Value)
                        {
                            DeleteJob(item.Key);
                        }
                    }
                }
                // The table is emptied, but the scheduler stays running and can take new jobs from
                // later Config calls.
                _spotJobTable.Clear();
            }

        }
        /// <summary>
        /// 删除某个任务详细方法
        /// </summary>
        /// <param name="key"></param>
        private void DeleteJob(JobKey key)
        {
            if (_spotScheduler != null)
            {
                // The job's triggers are unscheduled before the job itself is deleted. An unknown
                // key yields no triggers, and the false result of the delete is ignored.
                var trigger = _spotScheduler.GetTriggersOfJob(key).GetAwaiter().GetResult();
                if (trigger != null && trigger.Count > 0)
                {
                    _spotScheduler.UnscheduleJobs(trigger.Select(a => a.Key).ToList()).GetAwaiter().GetResult();
                }
                _spotScheduler.DeleteJob(key).GetAwaiter().GetResult();
            }

        }
        /// <summary>
        /// 启动某一个屏体 的监控任务
        /// 用于启动后立马读取一次消息
        /// </summary>
        /// <param name="key"></param>
        public void TriggerCycle(string key)
        {
            if (_spotScheduler != null)
            {
                foreach (var keyvaluepair in _spotJobTable)
                {
                    if (keyvaluepair.Value!=null&&keyvaluepair.Value.Count>0)
                    {
                        // key is matched as a prefix of job names. "A1" finds the list of screen
                        // A1 through jobs named "A1" or "A1 m", but it also matches an entry such
                        // as A10.
                        if (keyvaluepair.Value.Any(a=>a.Key.Name.StartsWith(key)))
                        {
                            // Only the first job of the first matching list fires, and the search
                            // stops there, so a screen with several SpecialCycle jobs gets one
                            // immediate read. Which entry is found first follows Dictionary
                            // enumeration order, which is not guaranteed.
                            _spotScheduler.TriggerJob(keyvaluepair.Value[0].Key).GetAwaiter().GetResult();
                            return;
                        }
                    }
                }

            }
        }
        /// <summary>
        /// 启动设备所有屏体监控任务
        /// 用于启动后立马读取一次数据
        /// </summary>
        public void TriggerALLCycle()
        {
            if (_spotScheduler != null)
            {
                foreach (var keyvalue in _spotJobTable)
                {
                    if (keyvalue.Value != null && keyvalue.Value.Count > 0)
                    {
                        foreach (var job in keyvalue.Value)
                        {
                            // Every job in every list fires. A screen with several SpecialCycle
                            // jobs is read once per job, and the fixed-cycle job fires too.
                            _spotScheduler.TriggerJob(job.Key).GetAwaiter().GetResult();
                        }
                    }
                }
            }
        }
    }
}
