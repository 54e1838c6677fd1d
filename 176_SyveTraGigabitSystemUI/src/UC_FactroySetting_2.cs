/*
 * Forwards the view model's messages to outside listeners through a public event, and supplies the
 * callback the view model uses to run work on the UI thread.
 */
using System;
using System.Windows.Forms;
using Nova.Control;

using Nova.Equipment.Protocol.TGProtocol;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using SyveTra.Message.Client;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;


namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_FactroySetting : UserControl
    {
        /// <summary>
        /// 转发ViewModel显示调节的信息，增加屏名称
        /// </summary>
        public event OutPutCommunicateInfoEventHandler VMCommunicateMsgEvent;

        private delegate void VMCommunicateMsgDele( object sender, OutPutCommunicateInfoEventArgs e );
        private void NotifyCommunicateMsg( object sender, OutPutCommunicateInfoEventArgs args ) {
            // Raised only when something has subscribed. Without subscribers the message is
            // dropped.
            if ( null != this.VMCommunicateMsgEvent ) {
                this.VMCommunicateMsgEvent( sender, args );
            }
        }

        #region resource
        private void InvokeUIThread(Action<object> callBack)
        {
            // On the UI thread the callback runs at once. From another thread Invoke runs it on
            // the UI thread with a one-element argument array. Either way the callback receives
            // null.
            if (!InvokeRequired)
            {
                callBack(null);
            }
            else
            {
                Invoke(callBack, new object[1]);
            }
        }
        #endregion
    }
}
