using System;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// The server proxy that programs hand to the display test panel when they reach the server
    /// over the network; it works through the same client as LCTServerMessageProxy and gives the
    /// server version that registration recorded.
    /// </summary>
    public class LCTServerNetProxy : LCTServerMessageProxy
    {
        /// <summary>
        /// 注册成功后服务器的版本
        /// </summary>
        public string ServerVer
        {
            get { return _ServerVer; }
        }

        /// <summary>
        /// 按地址和端口注册到网络服务 (the main program's network system, 061). The network server's
        /// registration exchange is in no part of the tree: nothing is sent, the proxy stays
        /// unregistered and false is returned.
        /// </summary>
        public bool Register(string serverIP, int serverPort)
        {
            return false;
        }
    }
}
