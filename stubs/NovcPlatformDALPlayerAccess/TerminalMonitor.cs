// Stand-in for the player device access layer (see PlayerDevice.cs): the device's CPU, memory and
// disk figures, as the device on line replies them.
namespace Novc.Platform.DAL.Player.Access.TerminalMonitor
{
    using System;
    using Novc.Platform.DAL.Player.Access.Common;

    public class TerminalMonitor
    {
        public void GetCPUSize(string sn, Action<ResultInfo<TerminalMonitorParam>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetCPUSize", null, onSuccess, onError);
        }

        public void GetAvailableMemory(string sn, Action<ResultInfo<TerminalMonitorParam>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetAvailableMemory", null, onSuccess, onError);
        }

        public void GetTerminalDiskSize(string sn, Action<ResultInfo<TerminalDiskInfo>> onSuccess, Action<ResultInfo<object>> onError)
        {
            PlayerDevice.Send(sn, "GetTerminalDiskSize", null, onSuccess, onError);
        }
    }
}
