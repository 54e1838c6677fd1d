/*
 * Lists three command result codes: monitor config update, LED info update and brightness set.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Monitoring.HardwareMonitorInterface;

namespace Nova.Monitoring.MarsDataAcquisition
{
    public enum CmdResult
    {
        CMD_UpdateMonitorConfig,
        CMD_UpdateLedInfo,
        CMD_SetBrightness
    }
   
}
