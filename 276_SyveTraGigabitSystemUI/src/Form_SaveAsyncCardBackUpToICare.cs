using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.CloudServerManager;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 异步卡保存配置到云端：the cloud backup dialog for a logged-in asynchronous card; the
    /// device proxy and the node chosen in the screen tree go with it.
    /// </summary>
    public class Form_SaveAsyncCardBackUpToICare : Form_SaveBackUpToICare
    {
        /// <summary>屏体树中选中的节点</summary>
        public TreeNode mSelectedNode;

        public Form_SaveAsyncCardBackUpToICare(Form_LEDScreenConfig parent, BackUpFromParam backUpFromParam, List<ServerScreenInfo> serverScreens, ILCTServerMessageProxyAsyncDevice proxy)
            : base(parent, backUpFromParam, serverScreens)
        {
            Proxy = proxy;
        }

        public ILCTServerMessageProxyAsyncDevice Proxy { get; private set; }
    }
}
