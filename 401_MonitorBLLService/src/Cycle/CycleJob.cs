/*
 * A Quartz job base class whose Execute runs a fixed pipeline: InitExecutionContext, then a token
 * built from the runtime class name and the job key, then BeforeExecute, DoExecute and
 * AfterExecute, with those three timed by a Stopwatch. Subclasses override the virtual hooks. The
 * token is passed by ref, so a hook may replace it, and later hooks and the timing log then see
 * the new value. An exception from any step goes to DoException, and Execute never rethrows. Each
 * log call resolves the log service from Ioc and also writes to the console.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using Monitor.BLL.Common;
using Monitor.Ioc;
using Quartz;
using Quartz.Impl;

namespace Monitor.BLL.Service.Cycle
{
    /// <summary>
    /// 循环任务基类
    /// </summary>
    public class CycleJob : IJob
    {
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="context"></param>
        public Task Execute(IJobExecutionContext context)
        {


            // The token starts as null, so if InitExecutionContext throws, DoException receives a
            // null token.
            object token = null;
            try
            {
                //初始化
                InitExecutionContext(context);

                // The token is built after initialisation so it names the concrete subclass, e.g.
                // "CycleJob  FooJob   S1" for job key name S1.
                token = "CycleJob  "+GetType().Name+"   "+context.JobDetail.Key.Name; 

                var sw = new Stopwatch();
                sw.Start();

                //动作
                BeforeExecute(ref token);
                // DoExecute is the hook subclasses normally fill with their work; the base version
                // only logs.
                DoExecute(ref token);
                AfterExecute(ref token);


                sw.Stop();
                // Integer division logs whole seconds, truncated: 2500 ms logs 2, and any run
                // under one second logs 0.
                LogDebugMessage("时间消耗：" + token + "   " + (sw.ElapsedMilliseconds / 1000).ToString());

            }
            catch (Exception e)
            {
                // The failure is logged and swallowed here, so Quartz sees the run as finished
                // normally.
                DoException(e, ref token);
            }
            // All the work above runs synchronously on the calling thread, so the task is already
            // complete when it is returned.
            return Task.CompletedTask;
        }


        /// <summary>
        /// 执行之前
        /// </summary>
        /// <param name="token"></param>
        public virtual void BeforeExecute(ref object token)
        {
            LogDebugMessage("BeforeExecute:" + token);
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        /// <param name="token"></param>
        public virtual void DoExecute(ref object token)
        {
            LogDebugMessage("DoExecute:" + token);
        }

        /// <summary>
        /// 执行之后
        /// </summary>
        /// <param name="token"></param>
        public virtual void AfterExecute(ref object token)
        {
            LogDebugMessage("AfterExecute:" + token);
        }

        /// <summary>
        /// 发生异常
        /// </summary>
        /// <param name="ex"></param>
        /// <param name="token"></param>
        public virtual void DoException(Exception ex, ref object token)
        {
            LogErrorMessage(string.Format("{0}-{1}", ex.Message, ex.StackTrace));
        }

        /// <summary>
        /// 初始化上下文
        /// </summary>
        /// <param name="context"></param>
        public virtual void InitExecutionContext(IJobExecutionContext context)
        {
            LogDebugMessage("InitExecutionContext " + context);
        }


        //########################################################
        //LOG
        protected void LogErrorMessage(string msg)
        {
            // The service is looked up on every message; if Ioc returns null, only the console
            // line below is written.
            var log = Ioc.Ioc.Get<Log4NetLibrary.ILogService>();
            if (log != null) { log.Error(msg); }

            Console.WriteLine(msg);
        }

        protected void LogDebugMessage(string msg)
        {
            var log = Ioc.Ioc.Get<Log4NetLibrary.ILogService>();
            if (log != null) { log.Debug(msg); }

            Console.WriteLine(msg);
        }


    }
}
