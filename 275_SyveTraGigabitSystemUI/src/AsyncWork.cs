/*
 * Wraps a BackgroundWorker so the caller supplies the work and completion handlers once, at
 * construction, and then starts the work on a pool thread with Start. Stop only unhooks both
 * handlers and does not cancel a run already in progress.
 */
using System.ComponentModel;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异步工作辅助类
    /// </summary>
    class AsyncWork
    {
        #region 属性
        private BackgroundWorker bWorker = null;
        private DoWorkEventHandler DWEH = null;
        private RunWorkerCompletedEventHandler RWCEH = null;//用于异步操作完成
        #endregion

        #region 构造
        /// <summary>
        /// 初始化
        /// </summary>
        internal AsyncWork(DoWorkEventHandler bWorker_DoWork, RunWorkerCompletedEventHandler bWorker_RunWorkerCompleted)
        {
            bWorker = new BackgroundWorker();

            DWEH = new DoWorkEventHandler(bWorker_DoWork);
            bWorker.DoWork += DWEH;

            RWCEH = new RunWorkerCompletedEventHandler(bWorker_RunWorkerCompleted);
            bWorker.RunWorkerCompleted += RWCEH;
        }
        #endregion

        #region 方法
        //开始异步工作
        internal void Start()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is still busy, so
            // Start must not be called again before the previous run completes.
            bWorker.RunWorkerAsync();
        }

        /// <summary>
        /// 停止异步工作
        /// </summary>
        internal void Stop()
        {
            bWorker.DoWork -= DWEH;
            bWorker.RunWorkerCompleted -= RWCEH;
        }
        #endregion
    }
}
