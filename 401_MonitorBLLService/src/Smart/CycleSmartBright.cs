/*
 * Bridges the scheduler to smart-brightness work. Each run of the CycleSmartBright job calls
 * Trigger on the single CycleSmartBrightTimer, which forwards to ElapsedHandler of the
 * ISmartBrightHWOperate it resolved from Ioc once. The job's other hooks only defer to CycleJob.
 */
using Monitor.BLL.Service.SmartBright;
using Monitor.Ioc;
using System;

namespace Monitor.BLL.Service.Smart
{
    class CycleSmartBright : Cycle.CycleJob
    {
        #region Ctor

        public CycleSmartBright()
        {

        }

        public CycleSmartBright(ISmartBrightHWOperate operate, ISmartBrightNotify notify)
        {

        }

        #endregion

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
            // The brightness pass runs before the base execution step.
            CycleSmartBrightTimer.Current.Trigger();
            base.DoExecute(ref token);

        }

    }


    public class CycleSmartBrightTimer
    {
        private static readonly object _lock = new object();
        //单例
        private static CycleSmartBrightTimer _current = null;

        private ISmartBrightHWOperate _brightEngine;

        //获取当前单例
        public static CycleSmartBrightTimer Current
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both saw null from each creating one.
                if (_current == null)
                {
                    lock (_lock)
                    {
                        if (_current == null)
                        {
                            _current = new CycleSmartBrightTimer();
                        }
                    }
                }
                return _current;
            }
        }

        public void Trigger()
        {
            _brightEngine.ElapsedHandler();
        }

        /// <summary>
        /// Private so instances come only from Current; the engine is resolved once and reused by
        /// every Trigger.
        /// </summary>
        private CycleSmartBrightTimer()
        {
            _brightEngine = Ioc.Ioc.Get<ISmartBrightHWOperate>();
        }
    }
}
