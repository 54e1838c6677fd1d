/*
 * Provides one shared, process-wide hub that hands monitoring command parameters, long-connection
 * server commands and key/data status values to whatever handlers are subscribed to its three
 * events. The senders never call receivers directly: callers use the Send methods on Current, and
 * each method raises the matching event synchronously on the caller's thread. Nothing is queued,
 * so a value sent while no handler is subscribed is simply dropped.
 */
using Monitor.BLL.Common;
using Nova.Monitoring.Common;
using System;

namespace Monitor.BLL.BaseService
{
    public class MonitorCommandSender
    { 
        /// <summary>
        /// 发送和接收 命令和参数或者数据
        /// </summary>

        private MonitorCommandSender() { }
        
        /// <summary>
        /// Initialized when the type is first used; with the constructor private, this instance is
        /// the only one, so every subscriber and sender meets on the same events.
        /// </summary>
        static MonitorCommandSender _current=new MonitorCommandSender() ;
        public static MonitorCommandSender Current { get { return _current; }}

        /// <summary>
        /// 对监控参数的操作
        /// </summary>
        public event EventHandler<CommandParams> OnReceiveMonitorCommandParams;

        /// <summary>
        /// 长连接服务器发送的命令
        /// </summary>
        public event EventHandler<Command> OnReceiveMonitorCommand;

        /// <summary>
        /// 发送状态数据
        /// </summary>
        public  event Action<string, object> OnSendData;

        /// <summary>
        /// 发送命令 
        /// </summary>
        /// <param name="commandParams">命令参数</param>
        public void SendCommandParams(CommandParams commandParams)
        {
            // A null parameter object is dropped here, so handlers never receive null as event
            // data.
            if (commandParams == null) return;
            if (OnReceiveMonitorCommandParams!=null)
                OnReceiveMonitorCommandParams(this, commandParams);
        }

        /// <summary>
        /// 发送 旧命令
        /// </summary>
        /// <param name="command"></param>
        public void SendOldCommand(Command command)
        {
            if (command == null) return;

            if (OnReceiveMonitorCommand!=null)
                OnReceiveMonitorCommand(this, command);
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="key"></param>
        /// <param name="data"></param>
        public void SendData(string key, object data)
        {
            // Unlike the two command methods, this passes null keys or data straight through to
            // the handlers.
            if (OnSendData != null)
                OnSendData(key, data);
        }
    }
}
