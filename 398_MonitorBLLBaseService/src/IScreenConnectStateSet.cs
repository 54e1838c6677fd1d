/*
 * Lets callers set connection state at three levels: the whole screen, its senders keyed by sender
 * address, and its scan boards keyed by reader address info.
 */
using Monitor.BLL.Common;
using Monitor.HWAccesser.Common;
using System.Collections.Generic;

namespace Monitor.BLL.BaseService
{
    /// <summary>
    /// 改变屏的联机状态
    /// </summary>
    interface IScreenConnectStateSet
    {
        void SetScreenConnectState(ScreenConnectState screenState);
        void SetSenderConnectState(ScreenAddress address, Dictionary<SenderAddress, SenderConnectState> sendercon);
        void SetScanBDConnectState(ScreenAddress address, Dictionary<ScanBDReadAddressInfo, ScanBDConnectState> scanbdcon);
    }
}
