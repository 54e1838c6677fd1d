using System;
using System.Collections.Generic;
using System.Threading;

namespace Nova.Lct.Framework.Common.Other
{
    /// <summary>
    /// 命令处理器基类 (written for the build: the tree does not hold this class; only the members
    /// its subclasses use): OnCmd queues a command and returns; one background thread of the
    /// handler runs the queued commands one after another, in the order they came. A command that
    /// throws does not stop the ones after it.
    /// </summary>
    public abstract class BaseCmdHandler
    {
        private readonly Queue<ICmd> _cmds = new Queue<ICmd>();
        private Thread _worker;

        protected void OnCmd(ICmd cmd)
        {
            if (cmd == null)
            {
                return;
            }
            lock (_cmds)
            {
                _cmds.Enqueue(cmd);
                if (_worker == null)
                {
                    _worker = new Thread(Run) { IsBackground = true, Name = GetType().Name };
                    _worker.Start();
                }
                Monitor.Pulse(_cmds);
            }
        }

        private void Run()
        {
            while (true)
            {
                ICmd cmd;
                lock (_cmds)
                {
                    while (_cmds.Count == 0)
                    {
                        Monitor.Wait(_cmds);
                    }
                    cmd = _cmds.Dequeue();
                }
                try
                {
                    cmd.Execute();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
