using System;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 用于操作硬件远程类的接口的基类
    /// 内部实现了所有接口都都有的商务代理和操作串口号
    /// </summary>
    public class HWConfigAccessorBase
    {
         /// <summary>
        /// 商务代理操作类指针
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy = null;
        /// <summary>
        /// 当前设置的端口Port
        /// </summary>
        protected String _selectedPortName = String.Empty;

        /// <summary>
        /// （外部可访问）商务代理操作类指针
        /// </summary>
        public virtual ILCTServerBaseProxy ServerProxy
        {
            // The setter only swaps the reference; requests already sent keep the proxy they were
            // sent through.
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
        /// （外部可访问）操作串口号属性
        /// </summary>
        public virtual String SelectedPortName
        {
            get
            {
                return _selectedPortName;
            }
            // Changing the port affects only requests sent afterwards, since each request reads
            // the field when it is built.
            set //可读可写属性
            {
                _selectedPortName = value;
            }
        }// public virtual String SelectedPortName

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serverProxy">商务操作类指针</param>
        /// <param name="selectedPortName">操作串口号</param>
        public HWConfigAccessorBase(ILCTServerBaseProxy serverProxy,String selectedPortName)
        {
            // Neither argument is checked here; GetDeviceLevel needs a non-null proxy.
            _serverProxy = serverProxy;
           _selectedPortName = selectedPortName;
        }


    }// public class HWConfigAccessorBase
}
