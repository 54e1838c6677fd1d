/*
 * A process-wide singleton that forwards job requests to QuartzHelper: ConfigMonitorJob passes a
 * job type and an interval in seconds, TriggerJobAll fires all jobs at once, and DeleteMonitorJob
 * passes a type and an interval for removal.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Cycle;
using Monitor.BLL.Service.Alarm;
using Quartz;

namespace Monitor.BLL.Service.Cycle
{
    /// <summary>
    /// 统一循环任务管理服务
    /// </summary>
    class JobConfigService
    {
        /// <summary>
        /// Created once when the type is first used; the private constructor prevents other
        /// instances.
        /// </summary>
        static JobConfigService _service = new JobConfigService();
        public static JobConfigService Service { get { return JobConfigService._service; } }
        private JobConfigService()
        {
        }

        /// <summary>
        /// 配置监视任务，间隔时间单位秒
        /// </summary>
        public void ConfigMonitorJob<TJob>(int second) where TJob : IJob
        {
            QuartzHelper.ExecuteInterval<TJob>(second);
        }

        /// <summary>
        /// 立即触发所有
        /// </summary>
        public void TriggerJobAll()
        {
            QuartzHelper.TriggerJobAll();
        }

        /// <summary>
        /// 删除监视任务
        /// </summary>
        public void DeleteMonitorJob<TJob>(int second) where TJob : IJob
        {
            QuartzHelper.DelectJob<TJob>(second);
        }

       
    }
}
