/*
 * Contract for a manual refresh of all or chosen screens, a brightness config hook, and starting
 * or cancelling a screen scan test on one sender port.
 */
using Monitor.BLL.Common;
using System.Collections.Generic;

namespace Monitor.BLL.Communicate.Commands
{
    public interface ICommandParamsDispatch
    {
        bool ManualRefreshMonitor();
        bool ManualRefreshMonitors(List<ScreenAddress> addresses);

        void IcareSetSamrtBrightCinfig();

        bool ScanBDScreenTest(ScreenAddress address, string com, byte senderIndex, byte portIndex, ushort conindex);
        bool CancelScanBDScreenTest(ScreenAddress address, string com, byte senderIndex, byte portIndex, ushort conindex);
    }
}
