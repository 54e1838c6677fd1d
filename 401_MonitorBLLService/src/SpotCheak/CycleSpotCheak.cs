/*
 * Runs one scheduled spot check of a screen as a CycleJob. InitExecutionContext reads the job's
 * SpotCheckJobConfig from the job data, takes its notifier, prepares the check for the configured
 * screen and subscribes to check start and completion. DoExecute then runs the check, and the two
 * events are forwarded to the notifier as start and completion messages. AfterExecute,
 * UnitSpotCheak and Dispose detach those handlers.
 */
using Monitor.BLL.BaseService;
using Monitor.BLL.Common;
using Monitor.BLL.Service.Cycle;
using Monitor.HWAccesser.Common;
using Monitor.Ioc;
using Quartz;
using System;

namespace Monitor.BLL.Service.SpotCheak
{
    class CycleSpotCheak : CycleJob, ICycleSpotCheak, IDisposable
    {
        private SpotCheckJobConfig _spotConfig;

        private ISpotCheakNotify _notifyer;

        private IScreenSpotCheak _spotCheak;

        public CycleSpotCheak()
        {
            // Default notifier, replaced by the one in the job config when the execution context
            // is initialized.
            _notifyer = Ioc.Ioc.Get<SpotCheakMessageNotify>();
            _spotCheak = new ScreenSpotCheakService();
        }

        public override void  InitExecutionContext(IJobExecutionContext context)
        {
            base.InitExecutionContext(context);
            // The config is looked up under the SpotCheckConfig key of the job's data map, so the
            // scheduling code must store it under that key.
            _spotConfig = context.JobDetail.JobDataMap.Get("SpotCheckConfig") as SpotCheckJobConfig;
             _notifyer = _spotConfig.Notify;
            _spotCheak.InitCheak(_spotConfig.CheckConfig.Screen);
            _spotCheak.OnScreenCheakComplate += _spotCheak_OnScreenCheakComplate;
            _spotCheak.OnScreenCheakStart += _spotCheak_OnScreenCheakStart;
        }

        void _spotCheak_OnScreenCheakStart(object sender, ScreenCheakStartEventArgs e)
        {
            // When there is no notifier the message is dropped rather than raising an error.
            if (_notifyer != null)
            {
                _notifyer.NotifySpotCheakStartMessage(e.Address);
            }
        }

        void _spotCheak_OnScreenCheakComplate(object sender, ScreenCheakComplateEventArgs e)
        {
            
            if (_notifyer != null)
            {
                _notifyer.NotifySpotCheakComplateMessage(e.ScreenSpotCheak);
            }
        }

        
        public override void AfterExecute(ref object token)
        {
            base.AfterExecute(ref token);
            // Detaching after each run leaves no handlers attached between runs, so the next
            // InitExecutionContext does not add a second pair.
            _spotCheak.OnScreenCheakComplate -= _spotCheak_OnScreenCheakComplate;
            _spotCheak.OnScreenCheakStart -= _spotCheak_OnScreenCheakStart;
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
            _spotCheak.CheakScreen();
        }

        public void UnitSpotCheak()
        {
            _spotCheak.OnScreenCheakComplate -= _spotCheak_OnScreenCheakComplate;
            _spotCheak.OnScreenCheakStart -= _spotCheak_OnScreenCheakStart;   
        }

        public void Dispose()
        {
             _spotCheak.OnScreenCheakComplate -= _spotCheak_OnScreenCheakComplate;
              _spotCheak.OnScreenCheakStart -= _spotCheak_OnScreenCheakStart;
        }

        public void InitSpotCheak(SpotCheckConfig config, ISpotCheakNotify notify)
        {
          
        }
    }

}
