/*
 * Delivers queued received-data notifications one at a time, in insertion order, on a single
 * worker thread started by the constructor. Add appends under a monitor lock and pulses the
 * worker. The worker reads the head entry, calls its handler outside the lock, then removes the
 * entry and sets an auto-reset event. That event makes Add block once MAX_PACKAGE_COUNT entries
 * are pending, so a slow handler slows the producer instead of letting the list grow.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Nova.Diagnostics;

namespace Nova.Net.TcpPeer
{
	/// <summary>
	///数据通知线程类，负责写数据给UI线程，实现异步数据通知，保证数据按序通知，保证公用线程里的UI控件不能被阻塞
	/// </summary>
	public class ReceiveDataInvoker
	{
		/// <summary>
		/// 接收数据最大包限制
		/// </summary>
		public static int MAX_PACKAGE_COUNT = 5;

		/// <summary>
		/// 线程对象
		/// </summary>
		private Thread _thread;

		/// <summary>
		/// 当前数据数
		/// </summary>
		protected int _currentPackageCount;

		/// <summary>
		/// 通知数据队列
		/// </summary>
		private List<DataArg> _dataArgList = new List<DataArg>();

		/// <summary>
		/// 队列控制
		/// </summary>
		private Object _dataArgListMetux = new Object();

		/// <summary>
		/// 线程一直持续运行标志
		/// </summary>
		private bool _bKeepRun = true;

		/// <summary>
		///控制线程停止或运行的信号对象
		/// </summary>
		private AutoResetEvent _maxPackageReset = new AutoResetEvent(false);

		/// <summary>
		/// 构造函数
		/// </summary>
		public ReceiveDataInvoker()
		{
			_thread = new Thread(new ThreadStart(ThreadCallBack));
			_thread.Start();
		}

		/// <summary>
		/// 添加一条通知
		/// </summary>
		/// <param name="args">添加一条通知</param>
		public void Add(DataArg args)
		{
			// With the default limit of 5, an Add that finds 5 entries pending waits until the
			// worker finishes one and sets the event.
			if (_currentPackageCount >= MAX_PACKAGE_COUNT)
			{
				WriteTrace("数据太多，等待...");
				_maxPackageReset.WaitOne();
			}

            Monitor.Enter(_dataArgListMetux);           
            try
			{
				WriteTrace("加入一条通知消息...");
				_dataArgList.Add(args);
                _currentPackageCount++;
                Monitor.Pulse(_dataArgListMetux);
                WriteTrace("通知消息加入完毕...");
			}
			finally
			{
                Monitor.Exit(_dataArgListMetux);
			}
		}

		/// <summary>
		/// 线程执行函数
		/// </summary>
		private void ThreadCallBack()
		{
			while (_bKeepRun)
			{
				DataArg head = null;
                Monitor.Enter(_dataArgListMetux);                          
				try
				{
                    // The worker waits only while the list is empty, and it reads the head entry
                    // before releasing the lock.
                    if (_dataArgList.Count == 0)
                    {
                        WriteTrace("通知消息为0，等待...");
                        Monitor.Wait(_dataArgListMetux);
                        WriteTrace("通知消息线程继续...");                        
					}
					head = _dataArgList[0];
				}
				finally
				{
                    Monitor.Exit(_dataArgListMetux);
				}

				// The handler runs without the lock held, so Add can keep queueing meanwhile;
				// handler exceptions are caught so one failure does not end the loop.
				if (head.Handler != null)
				{
                    try
                    {
                        head.Handler(head.Sender, head.Args);
                    }
                    catch (Exception ex)
                    {
                        WriteTrace(ex.Message);
                    }
				}

				Monitor.Enter(_dataArgListMetux);                    
				try
				{
					WriteTrace("移除通知消息...");
					// The entry leaves the list only after its handler has returned, which keeps
					// delivery in order.
					_dataArgList.RemoveAt(0);
					if (_currentPackageCount > 0)
					{
						_currentPackageCount--;
					}
				}
				finally
				{
                    Monitor.Exit(_dataArgListMetux);
				}

				// Releases one Add blocked on the limit; if none is waiting, the event stays set
				// for the next one.
				_maxPackageReset.Set();
				WriteTrace("可继续添加数据！");
			}
		}

		/// <summary>
		/// 释放资源，停止通知线程
		/// </summary>
		public void Dispose()
		{
			// Clears the loop flag, then gives the worker roughly 100 ms to exit before aborting
			// it; the abort also covers a worker blocked in Wait on an empty list.
			_bKeepRun = false;
			Thread.Sleep(50);
			if (!_thread.Join(50))
			{
				_thread.Abort();
			}
		}


		/// <summary>
		/// 清除待通知的信息队列
		/// </summary>
		public void Clear()
		{
		}

		/// <summary>
		/// 记录信息
		/// </summary>
		/// <param name="info">记录信息</param>
		private void WriteTrace(string info)
		{
		}
	}

	/// <summary>
	/// 接收到数据时，所需要参数的集合
	/// </summary>
	public class DataArg
	{
		public ReceiveDataEventHandler Handler;
		public object Sender;
		public ReceiveDataEventArgs Args;
		public long Sequence;

        public DataArg(ReceiveDataEventHandler handler, object sender, ReceiveDataEventArgs args, long sequence)
        {
            this.Handler = handler;
            this.Sender = sender;
            this.Args = args;
            this.Sequence = sequence;
        }
	}
}
