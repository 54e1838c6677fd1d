using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Discovery;
using SyveTra.GigabitSystem.CommonAPI;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 界面运行的客户端
    /// </summary>
    [Obsolete]
    public class UIClient : DataClientBase, IDisposable
    {
        /// <summary>
        /// 表示某个客户端收到数据之后发生的事件
        /// </summary>
        public event DataReceivedHandler DataReceived;

        /// <summary>
        /// 表示某个客户端发送命令之后发生的事件
        /// </summary>
        public event CommandReceivedHandler CommandReceived;

        /// <summary>
        /// 收到某个数据的代理
        /// </summary>
        /// <param name="identity">识别某个客户端还是服务器端提供的</param>
        /// <param name="data">数据</param>
        public delegate void DataReceivedHandler(string identity, object data);

        /// <summary>
        /// <c>CommandReceivedHandler</c> 命令收到事件发出的代理
        /// </summary>
        /// <param name="command">标识命令一系列属性的对象</param>
        public delegate void CommandReceivedHandler(Command command);

        /// <summary>
        /// 无参数的客户端构造函数
        /// </summary>
        public UIClient()
        { 
            // Every new instance replaces the process-wide service proxy, so the last client
            // constructed is the one the environment routes through.
            AppEnvionment.Current.ServiceProxy = this;
        }

        /// <summary>
        /// 初始化一个客户端的带名称构造函数
        /// </summary>
        /// <param name="name">客户端的名称</param>
        public UIClient(string name) : this()
        {
            this.Name = name;
        }

        /// <summary>
        /// 得到数据
        /// </summary>
        /// <param name="identity">数据标识</param>
        /// <param name="data">数据</param>
        public override void ReceiveData(string identity, object data)
        {
            // The base class handles the data first, and listeners are notified only after it
            // returns; if the base throws, no handler runs.
            base.ReceiveData(identity, data);

            // 开始处理
            if (this.DataReceived != null)
            {
                // Handlers run synchronously on the calling thread, and an exception from one
                // stops the remaining handlers.
                this.DataReceived(identity, data);
            }
        }

        /// <summary>
        /// 得到设置命令
        /// </summary>
        /// <param name="command">设置命令</param>
        public override void ReceiveCommand(Command command)
        {
            // As with data, base processing comes before listener notification.
            base.ReceiveCommand(command);
            if (this.CommandReceived != null)
            {
                this.CommandReceived(command);
            }
        }

        /// <summary>
        /// 对客户端释放资源
        /// </summary>
        public override void Dispose()
        {
            // Disposing does not clear the environment's service proxy, which still points at this
            // instance.
            base.Dispose();
        }

    }
}
