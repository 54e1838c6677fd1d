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
    }
}
