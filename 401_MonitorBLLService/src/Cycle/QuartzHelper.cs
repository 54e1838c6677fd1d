/*
 * Schedules Quartz jobs either on a fixed interval or on a cron expression, blocking on each
 * asynchronous Quartz call. Interval jobs are recorded in a static map keyed by job type name
 * together with their scheduler, which lets TriggerJobAll fire every recorded job at once and
 * DelectJob stop one. Calling ExecuteInterval again for the same type schedules the new job first
 * and then deletes the old one. Cron jobs are never recorded, so neither of those methods reaches
 * them.
 */
using System.Collections.Generic;
using Quartz;
using Quartz.Impl;

namespace Monitor.BLL.Service.Cycle
{
      public class QuartzHelper
        {
            public static void TriggerJobAll()
            {
                foreach(var key in jobkeyMap)
                {
                    // TriggerJob runs the job once now, in addition to its regular schedule.
                    key.Value.JobScheduler.TriggerJob(key.Value.Key).GetAwaiter().GetResult();
                }
            }
            public static void ExecuteInterval<T>(int seconds) where T : IJob
            {
                ISchedulerFactory sf = new StdSchedulerFactory();
                IScheduler scheduler = sf.GetScheduler().GetAwaiter().GetResult();
             
                // No identity is given, so Quartz generates a unique key and every call schedules
                // a separate job, even for the same T.
                IJobDetail job = JobBuilder.Create<T>().Build(); ;//创建一个作业
                // The trigger fires at once and then every given number of seconds with no end;
                // with 30 it fires at start, at 30 s, at 60 s and so on.
                ITrigger trigger = TriggerBuilder.Create()
                    .StartNow()
                    .WithSimpleSchedule(x => x.WithIntervalInSeconds(seconds).RepeatForever())
                    .Build();
                scheduler.ScheduleJob(job, trigger).GetAwaiter().GetResult();
                scheduler.Start().GetAwaiter().GetResult();

                // The map key is the type's full name, so each job type has at most one entry.
                var typeStr = typeof(T).ToString();
                if (jobkeyMap.ContainsKey(typeStr))
                {
                    // The new job is already running here; deleting the previous one for the same
                    // type leaves only the newest schedule active.
                    scheduler.DeleteJob(jobkeyMap[typeStr].Key).GetAwaiter().GetResult();
                    jobkeyMap[typeStr] = new JobInfo() { Key = job.Key, JobScheduler = scheduler };
                }
                else
                {
                    jobkeyMap.Add(typeStr, new JobInfo() { Key = job.Key, JobScheduler = scheduler });
                }

                
            }
            public static void DelectJob<T>(int seconds) where T : IJob
            {
                var typeStr = typeof(T).ToString();
                // Does nothing if the type was never registered or its scheduler has been shut
                // down; otherwise the job is paused, deleted and dropped from the map.
                if(jobkeyMap.ContainsKey(typeStr)&&!jobkeyMap[typeStr].JobScheduler.IsShutdown)
                {
                    jobkeyMap[typeStr].JobScheduler.PauseJob(jobkeyMap[typeStr].Key).GetAwaiter().GetResult();
                    jobkeyMap[typeStr].JobScheduler.DeleteJob(jobkeyMap[typeStr].Key).GetAwaiter().GetResult();
                    jobkeyMap.Remove(typeStr);
                }
            }

            private class JobInfo
            {
                public JobKey Key { get; set; }
                public IScheduler JobScheduler { get; set; }
            }

            /// <summary>
            /// Static and unlocked, shared by all callers of the interval methods.
            /// </summary>
            static Dictionary<string,JobInfo> jobkeyMap = new Dictionary<string, JobInfo>();
            /// <summary>
            /// 定义每什么时间做什么事
            /// </summary>
            /// <param name="cornExpression"></param>
            public static void ExecuteByCron<T>(string cornExpression) where T : IJob
            {
                ISchedulerFactory sf = new StdSchedulerFactory();
                IScheduler scheduler = sf.GetScheduler().GetAwaiter().GetResult();
                IJobDetail job = JobBuilder.Create<T>().Build();
                // WithCronSchedule parses the expression here, so a malformed expression fails
                // before anything is scheduled.
                ICronTrigger trigger = (ICronTrigger)TriggerBuilder.Create()
                    .WithCronSchedule(cornExpression).Build();

                // The job is started but not added to jobkeyMap.
                scheduler.ScheduleJob(job,trigger ).GetAwaiter().GetResult();
                scheduler.Start().GetAwaiter().GetResult();
               
            }
        }
}
