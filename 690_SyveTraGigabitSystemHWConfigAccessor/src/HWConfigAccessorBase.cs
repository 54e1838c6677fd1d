/*
 * Base for the hardware-config accessors. It holds the server proxy and selected port name that
 * subclasses use for every request, and both can be replaced through virtual properties.
 * GetSenderLink is a blocking helper that asks for a sender's port link states and returns the
 * position of the first linked port.
 */
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.SystemConfig;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 设备配置基类
    /// </summary>
    public class HWConfigAccessorBase
    {
        /// <summary>
        /// 通信基类
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy;
        /// <summary>
        /// 通信基类
        /// </summary>
        public virtual ILCTServerBaseProxy ServerProxy
        {
            get
            {
                return _serverProxy;
            }
            set
            {
                _serverProxy = value;
            }
        }
        /// <summary>
        /// 选中的端口名称
        /// </summary>
        protected string _selectedPortName = string.Empty;
        /// <summary>
        /// 选中的端口名称
        /// </summary>
        public virtual string SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            set
            {
                _selectedPortName = value;
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">通信基类</param>
        /// <param name="selectedPortName">选中的端口名称</param>
        public HWConfigAccessorBase(ILCTServerBaseProxy serverProxy, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }

        /// <summary>
        /// Blocks the calling thread for up to 1000 ms waiting for the link-state callback. If no
        /// callback runs in time, the result stays 0.
        /// </summary>
        public int GetSenderLink(int sendindex)
        {
            SenderPortLinkStatusAccessor portStatusAccessor = new SenderPortLinkStatusAccessor(_serverProxy);
            int portIndex = 0;
            System.Threading.AutoResetEvent waitEvent = new System.Threading.AutoResetEvent(false);
            portStatusAccessor.GetSenderPortLinkStateByComSenderIndex(_selectedPortName, sendindex, delegate(System.Collections.Generic.List<SenderPortStatus> portStatusList)
            {
                foreach (SenderPortStatus senderStatus in portStatusList)
                {
                    // List.IndexOf gives the first linked port: [false, true, true] gives 1, and
                    // all false gives -1. Each status in the list overwrites portIndex.
                    portIndex = senderStatus.LinkList.IndexOf(true);
                    waitEvent.Set();
                }
            }
            );
            // The wait ends when the callback signals or after 1000 ms, whichever comes first.
            waitEvent.WaitOne(1000);
            return portIndex;
        }
    }
}
