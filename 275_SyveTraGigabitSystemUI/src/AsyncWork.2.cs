/*
 * Wraps one BackgroundWorker. The constructor hooks the caller's work and completion handlers, and
 * Start runs the work on a thread-pool thread. Stop only unhooks both handlers, so a run already
 * under way keeps going, but its completion no longer reaches the caller.
 */
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异步操作类，封装了BackgroundWorker类
    /// </summary>
    class AsyncWork
    {
        /// <summary>
        /// 异步操作类
        /// </summary>
        BackgroundWorker bWorker = null;

        /// <summary>
        /// 执行操作事件处理函数
        /// </summary>
        DoWorkEventHandler DWEH = null;

        /// <summary>
        /// 执行操作完成后回调事件处理函数
        /// </summary>
        RunWorkerCompletedEventHandler RWCEH = null;

        /// <summary>
        /// 构造函数，初始化异步操作类
        /// </summary>
        internal AsyncWork(DoWorkEventHandler bWorker_DoWork, RunWorkerCompletedEventHandler bWorker_RunWorkerCompleted)
        {
            // Each instance owns one worker, so calling Start again while a run is still busy
            // makes RunWorkerAsync throw InvalidOperationException.
            this.bWorker = new BackgroundWorker();

            // The delegates are kept in fields so that Stop can remove exactly the instances added
            // here.
            this.DWEH = new DoWorkEventHandler(bWorker_DoWork);
            this.bWorker.DoWork += DWEH;

            this.RWCEH = new RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
            this.bWorker.RunWorkerCompleted += RWCEH;
        }

        /// <summary>
        /// 启动异步操作
        /// </summary>
        internal void Start()
        {
            //启动异步操作
            this.bWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 停止异步操作
        /// </summary>
        internal void Stop()
        {
            // After this, Start still runs the worker, but no handler is attached, so nothing of
            // the caller's executes.
            this.bWorker.DoWork -= DWEH;
            this.bWorker.RunWorkerCompleted -= RWCEH;
        }
    }

}
