/*
 * Builds the environment needed to interpret an extension card's flat-cable status. It combines
 * the scan board's group-swap and monitor-group-swap settings from the fixed screen info with the
 * card's module status bytes and connection flag.
 */
using SyveTra.GigabitSystem.Monitor;
using SyveTra.GigabitSystem.Common;
using SyveTra.LCTServerBaseProxy;
 
namespace Monitor.BLL.BaseService.DataProcess
{
    internal static class EnvironmentHelper
    {
        internal static MonitorExCardFlatCableStatusEnvironment GetStatusEnvironment(ScanBDMonitorExCardState state,ScreenFixInfo screenFixInfo)
        {
            // Without fixed info or its scan board property nothing can be built, so null is
            // returned. state itself must be non-null, since it is read below.
            if (screenFixInfo == null || screenFixInfo.Property == null)
            {
                return null;
            }
            ScanBoardProperty scanBdProp = screenFixInfo.Property;
            MonitorExCardFlatCableStatusEnvironment result = new MonitorExCardFlatCableStatusEnvironment();
            result.GroupSwapEnable = scanBdProp.GroupSwapEnable;
            result.GroupSwapInfo = scanBdProp.GroupSwapInfo;
            result.MgroupSwapEnble = scanBdProp.MonitorGroupSwapEnable;
            result.MonitorGroupData = scanBdProp.MonitorGroupSwapInfo;
            result.ModuleStatus = state.ModuleStatusBytes;
            result.IsConnectMC = state.IsConnectMonitorCardEx;
            // The mode is set to real mode every time, whatever the input.
            result.VirModeType = VirtualModeType.RealMode ;
            result.ScanBdProp = scanBdProp;
             
            return result;
        }
    }
}
