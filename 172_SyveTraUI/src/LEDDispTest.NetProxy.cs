using System;
using SyveTra.Message.Client;

namespace SyveTra.UI
{
    /// <summary>
    /// The server connection that a hosting dialog hands to the panel (Form_PlutoDisplayTest.NetProxy).
    /// </summary>
    public partial class LEDDispTest
    {
        private LCTServerNetProxy _lctNetServer = null;

        /// <summary>
        /// 网络连接
        /// </summary>
        public LCTServerNetProxy LCTNetServer
        {
            get { return _lctNetServer; }
            set { _lctNetServer = value; }
        }
    }
}
