using System;
using System.Collections.Generic;
using System.Threading;

namespace Nova.Lct.Framework.Common.Other.AsyncCommand
{
    /// <summary>
    /// 异步命令：在工作线程上依次执行一组命令 (written for the build: the tree does not hold this
    /// class; only the members its callers use). Each command gets the same arguments; the run
    /// stops at the first command that does not succeed, and the callback receives the last
    /// result (null when there is no command).
    /// </summary>
    public class CommonAsyncCommand
    {
        private readonly List<Func<object[], ResultData>> _commands;
        private readonly Action<ResultData> _callback;
        private readonly object[] _args;

        public CommonAsyncCommand(List<Func<object[], ResultData>> commands, Action<ResultData> callback, params object[] args)
        {
            _commands = commands ?? new List<Func<object[], ResultData>>();
            _callback = callback;
            _args = args ?? new object[0];
        }

        /// <summary>
        /// 开始执行；立即返回，结果经回调送出
        /// </summary>
        public void Execute()
        {
            ThreadPool.QueueUserWorkItem(state => Run());
        }

        private void Run()
        {
            ResultData result = null;
            foreach (Func<object[], ResultData> command in _commands)
            {
                result = command(_args);
                if (result == null || result.ReplyPackageResult != ReplyPackageResult.Success)
                {
                    break;
                }
            }
            _callback?.Invoke(result);
        }
    }
}
