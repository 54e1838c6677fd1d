/*
 * Keeps one scheduled spot-check job per screen serial number on top of the cycle job base class.
 * It adds the job from a config, and removes one job or all of them.
 */
using Monitor.BLL.Common;
using Monitor.BLL.Service.Config;
using Monitor.BLL.Service.CycleJobService;
using Monitor.BLL.Service.SpotCheak;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Quartz;
using Quartz.Impl;
using Quartz.Impl.Matchers;
using Quartz.Util;

namespace Monitor.BLL.Service
{
    class SpotCheckJobService : CycleJobBaseService<CycleSpotCheak>
    {
        /// <summary>
        /// Shared instance reached through Service; the constructor is public, so other instances
        /// can still be created.
        /// </summary>
        private static SpotCheckJobService _service = new SpotCheckJobService();

        public static SpotCheckJobService Service
        {
            get
            {
                return _service;
            }
        }

        public SpotCheckJobService()
        {
           
        }

      

        public void ConfigCycle(SpotCheckJobConfig config)
        {
             // Only config itself is null-checked; a null CheckConfig or Screen throws when the
             // serial number is read below.
             if (config == null)
             {
                 return;
             }
             string sn = config.CheckConfig.Screen.SN;
             // No cycles, or a single Immediatelly cycle, means nothing is scheduled, so any job
             // for this screen is removed instead.
             if (config.CheckConfig.CycleConfigs == null ||
                 config.CheckConfig.CycleConfigs.Count == 0
                 || (config.CheckConfig.CycleConfigs.Count == 1 &&
                 config.CheckConfig.CycleConfigs[0].Cycle == PeriodType.Immediatelly))
             {
                 RemoveJob(sn);
                 return;
             }
             this.AddJob(sn, config.CheckConfig.CycleConfigs, (JobDataMap jobDataMap) =>
             {
                 // The whole config is stored in the job data under this key.
                 jobDataMap.Put("SpotCheckConfig", config);
             });
        }

        public void DeleteCycle(string screenSN)
        {
            RemoveJob(screenSN);
        }

        public void DeleteALLCycle()
        {
            RemoveJobs();
        }



        
    }

}
