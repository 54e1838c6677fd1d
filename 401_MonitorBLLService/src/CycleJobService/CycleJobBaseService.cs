/*
 * Keeps one Quartz job of type T for each screen serial number, each driven by one trigger per
 * cycle configuration. AddJob lazily creates the scheduler, builds the job and its triggers,
 * records the job key by serial number, deletes any earlier job under that key and schedules the
 * new one. RemoveJob and RemoveJobs delete jobs from both the scheduler and the table. All three
 * hold the same lock, so the table and the scheduler change together. The job name is the serial
 * number and the group is T's full type name.
 */
using Monitor.BLL.Common;
using Quartz;
using Quartz.Impl;
using System;
using System.Collections.Generic;

namespace Monitor.BLL.Service.CycleJobService
{
    class CycleJobBaseService <T> where T: Monitor.BLL.Service.Cycle.CycleJob
    {
        /// <summary>
        /// Null until the first AddJob with a non-empty config list; the remove methods skip
        /// scheduler calls while it is null.
        /// </summary>
        IScheduler _spotScheduler;
        /// <summary>
        /// Maps a screen serial number to the job key last scheduled for it; each serial number has
        /// at most one entry.
        /// </summary>
        Dictionary<string, JobKey> _spotJobTable = new Dictionary<string, JobKey>();

        readonly object JobObj = new object();

        #region 基本方法集合
        /// <summary>
        /// 移除任务信息
        /// </summary>
        /// <param name="screenSN"></param>
        protected void RemoveJob(string screenSN)
        {
            lock (JobObj)
            {
                if (_spotJobTable.ContainsKey(screenSN) && _spotJobTable[screenSN] != null)
                {
                    if (_spotScheduler != null)
                    {
                        // The Quartz async call is blocked on, so the delete finishes before the
                        // table entry is dropped.
                        _spotScheduler.DeleteJob(_spotJobTable[screenSN]).GetAwaiter().GetResult();
                    }
                    _spotJobTable.Remove(screenSN);
                }
            }
        }

        /// <summary>
        /// 移除全部
        /// </summary>
        protected void RemoveJobs()
        {
            lock (JobObj)
            {
                foreach (var kv in _spotJobTable)
                {
                    if (kv.Value != null && kv.Value != null)
                    {
                        if (_spotScheduler != null)
                        {
                            _spotScheduler.DeleteJob(kv.Value).GetAwaiter().GetResult();
                        }
                    }
                }
                _spotJobTable.Clear();
            }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="screenSN"></param>
        /// <param name="cycleConfigs"></param>
        /// <param name="addJobDataMap"></param>
        protected void AddJob(string screenSN, List<CycleConfig> cycleConfigs, Action<JobDataMap> addJobDataMap)
        {
            // A null or empty list returns early, leaving any job already scheduled for this
            // screen in place.
            if (cycleConfigs == null || cycleConfigs.Count == 0)
            {
                return;
            }
            
            lock (JobObj)
            {
                //默认info
                if (_spotScheduler == null) // 从Quartz.Net框架的池中随机获得一个调度器(工厂)
                {
                    ISchedulerFactory _ifactory = new StdSchedulerFactory();
                    _spotScheduler = _ifactory.GetScheduler().GetAwaiter().GetResult();
                }

                var jobkey = GetJobKey(screenSN);

                // T is the job class Quartz instantiates on each fire, so its Execute pipeline
                // runs for every trigger.
                IJobDetail job = JobBuilder.Create<T>()
                    .WithIdentity(jobkey).Build();


                //具体任务参数
                addJobDataMap(job.JobDataMap);


                var triggers = new System.Collections.Generic.HashSet<ITrigger>();

                foreach (var one in cycleConfigs)
                {
                    // Trigger key name is "<serial>-<mark>" in T's group, e.g. "S1-Hour", so
                    // configs sharing a JobMark produce the same key.
                    var tk = GetTriggerKey(job.Key, one.JobMark);

                    //判断时间配置
                    var scheduleBuilder = Monitor.BLL.Service.CycleEngine.CronScheduleBuilderHelper.GetIScheduleBuilder(one);
                    // A config with no usable schedule builder is skipped, so some configs may add
                    // no trigger.
                    if (scheduleBuilder != null)
                    {
                        var trigger = TriggerBuilder.Create()
                          .WithIdentity(tk)
                          .StartNow()
                          .WithSchedule(scheduleBuilder)
                          .Build();

                        triggers.Add(trigger);
                    }
                }


                //add
                if (_spotJobTable.ContainsKey(screenSN))
                {
                    // The entry is recorded even if no trigger is built below, so RemoveJob still
                    // finds the key later.
                    _spotJobTable[screenSN] = jobkey;
                }
                else
                {
                    _spotJobTable.Add(screenSN, jobkey);
                }

                // Removing the old job under the same key first means re-adding a screen replaces
                // its previous schedule.
                _spotScheduler.DeleteJob(jobkey).GetAwaiter().GetResult();

                // With no triggers, the job stays deleted and nothing is scheduled for this
                // screen.
                if (triggers.Count > 0)
                {
                    //配置
                    _spotScheduler.ScheduleJob(job, triggers, true).GetAwaiter().GetResult();
                }


                //启动监听
                _spotScheduler.Start().GetAwaiter().GetResult();
            }
        }

        #endregion


        #region 杂项方法
        JobKey GetJobKey(string screenSN)
        {
            return new JobKey(screenSN, typeof(T).ToString());
        }

        TriggerKey GetTriggerKey(JobKey key, string jobMark)
        {
            return new TriggerKey(key.Name + "-" + jobMark, key.Group);
        }
        #endregion
    }
}
