/*
 * Declares a lookup that may produce a queued update-step entry for a device address and a data
 * package.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HardwareUpdate.BaseSendStep.CommandBaseStep;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Log;


namespace SyveTra.GigabitSystem.HardwareUpdate.ExtendStep.UpdateConfigStep
{
    interface IConfigStep
    {
        UpdataStepInfo TryGetStepInfo(ScannerInfo deviceAddr, DataPackage dataPack);
    }
}
