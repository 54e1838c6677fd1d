/*
 * Runs as a scheduled cycle job that, on each execution, sets the timeout of the
 * IScreenFixInfoRead resolved from Ioc to CyclePeriod. InitReader and StopReader start and remove
 * that schedule through ScreenMonitorCycleJobService, and the other hooks only defer to CycleJob.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Service.ConfigCenter;
using Monitor.Ioc;
using System;
using Monitor.BLL.Service.Cycle;
using Quartz;

namespace Monitor.BLL.Service.ScreenMonitor
{
    class ScreenFixInfoCycleReader : CycleJob
    {
        /// <summary>
        /// Three minutes in seconds: 3 * 60 = 180, handed to SetTimeOutSec on every run.
        /// </summary>
        public const int CyclePeriod = 3 * 60;

        /// <summary>
        /// Key under which StopReader deletes the scheduled cycle.
        /// </summary>
        public const string ScreenFixKey = "ScreenFixInfoCycleReader_ALL";

        private IScreenFixInfoRead _reader;

        #region Ctor

        public ScreenFixInfoCycleReader()
        {
            _reader = Ioc.Ioc.Get<IScreenFixInfoRead>();
        }

        #endregion

        #region Public Task

        /// <summary>
        /// Passes the period in seconds straight to ScreenMonitorCycleJobService, which owns the
        /// schedule.
        /// </summary>
        public void InitReader(int second)
        {
            ScreenMonitorCycleJobService.Service.ConfigFixCycle( second);
        }

        public void StopReader()
        {
            //关闭定时器
            ScreenMonitorCycleJobService.Service.DeleteCycle(ScreenFixKey);
        }

        #endregion

        #region Cycle Task

        public override void AfterExecute(ref object token)
        {
            base.AfterExecute(ref token);
        }

        public override void BeforeExecute(ref object token)
        {
            base.BeforeExecute(ref token);
        }

        public override void DoException(Exception ex, ref object token)
        {
            base.DoException(ex, ref token);

        }

        public override void DoExecute(ref object token)
        {
            base.DoExecute(ref token);
            _reader.SetTimeOutSec(CyclePeriod);
        }

        public override void InitExecutionContext(IJobExecutionContext context)
        {
            base.InitExecutionContext(context);
        }

        #endregion
    }
}
