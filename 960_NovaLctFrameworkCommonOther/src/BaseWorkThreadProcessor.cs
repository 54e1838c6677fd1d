using System;
using System.Threading;
using SyveTra.Message.Client;

namespace Nova.Lct.Framework.Common.Other
{
    /// <summary>
    /// 工作线程处理器基类 (written for the build: the tree does not hold this class; only the
    /// members its subclasses and their owners use): Start runs the subclass's Run on a background
    /// thread of its own; Run reports its outcome through ResultFunc with the ResultData it keeps.
    /// </summary>
    public abstract class BaseWorkThreadProcessor
    {
        /// <summary>
        /// 服务代理
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy;

        /// <summary>
        /// 执行结果
        /// </summary>
        protected ResultData _resultData;

        /// <summary>
        /// 执行结果回调
        /// </summary>
        protected Action<object, ResultData> _resultFunc;

        private Thread _workThread;

        /// <summary>
        /// 服务代理
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        /// <summary>
        /// 执行结果回调
        /// </summary>
        public Action<object, ResultData> ResultFunc
        {
            get { return _resultFunc; }
            set { _resultFunc = value; }
        }

        /// <summary>
        /// 线程是否在运行
        /// </summary>
        public bool IsRunning
        {
            get { return _workThread != null && _workThread.IsAlive; }
        }

        /// <summary>
        /// 线程主体
        /// </summary>
        protected abstract void Run();

        /// <summary>
        /// 启动工作线程 (a running thread is not started twice)
        /// </summary>
        public void Start()
        {
            if (IsRunning)
            {
                return;
            }
            _workThread = new Thread(Run) { IsBackground = true };
            _workThread.Start();
        }

        /// <summary>
        /// 停止工作线程：called from the thread itself (its own result callback) it only lets Run
        /// return; from another thread it waits for Run to end.
        /// </summary>
        public void Stop()
        {
            Thread thread = _workThread;
            if (thread == null || thread == Thread.CurrentThread)
            {
                return;
            }
            thread.Join();
        }

        /// <summary>
        /// 通信口
        /// </summary>
        protected string _commPort;

        /// <summary>
        /// 通信口
        /// </summary>
        public string CommPort
        {
            get { return _commPort; }
            set { _commPort = value; }
        }
    }
}
