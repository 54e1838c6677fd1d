/*
 * Wraps an ILCTServerBaseProxy in an EventArgs so it can be passed through events typed by the
 * XServerBaseProxyEventHandler delegate. The constructor stores the proxy, and the public setter
 * lets any handler replace it.
 */
using System;
using SyveTra.Message.Client;

namespace LCT.DataManager.XcenterModelBase.Handler
{
    /// <summary>
    /// Xcenter服务代理事件参数
    /// </summary>
    public class XServerBaseProxyEventArgs : EventArgs
    {
        /// <summary>
        /// 服务代理
        /// </summary>
        public ILCTServerBaseProxy ServerBaseProxy { get; set; }
 
        /// <summary>
        /// XServerBaseProxyEventArgs构造函数
        /// </summary>
        /// <param name="serverBaseProxy"></param>
        public XServerBaseProxyEventArgs(ILCTServerBaseProxy serverBaseProxy)
        {
            // The value is stored as given with no null check, so handlers should check
            // ServerBaseProxy before calling it.
            ServerBaseProxy = serverBaseProxy;
        }
    }

    /// <summary>
    /// 服务代理事件代理
    /// </summary>
    public delegate void XServerBaseProxyEventHandler(object sender, XServerBaseProxyEventArgs e);
}
